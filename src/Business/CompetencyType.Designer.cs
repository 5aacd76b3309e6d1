namespace QuaraDor.Business
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="RenmevikModel", Name="CompetencyType")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class CompetencyType : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new CompetencyType object.
        /// </summary>
        /// <param name="competencyTypeId">Initial value of the CompetencyTypeId property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="enabled">Initial value of the Enabled property.</param>
        /// <param name="sortOrder">Initial value of the SortOrder property.</param>
        public static CompetencyType CreateCompetencyType(int competencyTypeId, string name, bool enabled, int sortOrder)
        {
            CompetencyType competencyType = new CompetencyType();
            competencyType.CompetencyTypeId = competencyTypeId;
            competencyType.Name = name;
            competencyType.Enabled = enabled;
            competencyType.SortOrder = sortOrder;
            return competencyType;
        }

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int CompetencyTypeId
        {
            get
            {
                return _CompetencyTypeId;
            }
            set
            {
                if (_CompetencyTypeId != value)
                {
                    ReportPropertyChanging("CompetencyTypeId");
                    _CompetencyTypeId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CompetencyTypeId");
                }
            }
        }
        private int _CompetencyTypeId;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Name
        {
            get
            {
                return _Name;
            }
            set
            {
                ReportPropertyChanging("Name");
                _Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
            }
        }
        private string _Name;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool Enabled
        {
            get
            {
                return _Enabled;
            }
            set
            {
                ReportPropertyChanging("Enabled");
                _Enabled = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Enabled");
            }
        }
        private bool _Enabled;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int SortOrder
        {
            get
            {
                return _SortOrder;
            }
            set
            {
                ReportPropertyChanging("SortOrder");
                _SortOrder = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SortOrder");
            }
        }
        private int _SortOrder;

        #endregion
    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RenmevikModel", "FK_FormalCourses_CompetencyTypes", "FormalCours")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<FormalCours> FormalCourses
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<FormalCours>("RenmevikModel.FK_FormalCourses_CompetencyTypes", "FormalCours");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<FormalCours>("RenmevikModel.FK_FormalCourses_CompetencyTypes", "FormalCours", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RenmevikModel", "FK_InformalCourses_CompetencyTypes", "InformalCours")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<InformalCours> InformalCourses
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<InformalCours>("RenmevikModel.FK_InformalCourses_CompetencyTypes", "InformalCours");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<InformalCours>("RenmevikModel.FK_InformalCourses_CompetencyTypes", "InformalCours", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RenmevikModel", "FK_UserGuideCounts_CompetencyTypes", "UserGuideCount")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<UserGuideCount> UserGuideCounts
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<UserGuideCount>("RenmevikModel.FK_UserGuideCounts_CompetencyTypes", "UserGuideCount");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<UserGuideCount>("RenmevikModel.FK_UserGuideCounts_CompetencyTypes", "UserGuideCount", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RenmevikModel", "FK_CompetencyTypeCounts_CompetencyTypes", "CompetencyTypeCount")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<CompetencyTypeCount> CompetencyTypeCounts
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CompetencyTypeCount>("RenmevikModel.FK_CompetencyTypeCounts_CompetencyTypes", "CompetencyTypeCount");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CompetencyTypeCount>("RenmevikModel.FK_CompetencyTypeCounts_CompetencyTypes", "CompetencyTypeCount", value);
                }
            }
        }

        #endregion
    }

    #endregion
    
}
