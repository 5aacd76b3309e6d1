namespace QuaraDor.Business
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="RenmevikModel", Name="CompetencyLevel")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class CompetencyLevel : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new CompetencyLevel object.
        /// </summary>
        /// <param name="competencyLevelId">Initial value of the CompetencyLevelId property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="enabled">Initial value of the Enabled property.</param>
        /// <param name="sortOrder">Initial value of the SortOrder property.</param>
        public static CompetencyLevel CreateCompetencyLevel(int competencyLevelId, string name, bool enabled, int sortOrder)
        {
            CompetencyLevel competencyLevel = new CompetencyLevel();
            competencyLevel.CompetencyLevelId = competencyLevelId;
            competencyLevel.Name = name;
            competencyLevel.Enabled = enabled;
            competencyLevel.SortOrder = sortOrder;
            return competencyLevel;
        }

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int CompetencyLevelId
        {
            get
            {
                return _CompetencyLevelId;
            }
            set
            {
                if (_CompetencyLevelId != value)
                {
                    ReportPropertyChanging("CompetencyLevelId");
                    _CompetencyLevelId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CompetencyLevelId");
                }
            }
        }
        private int _CompetencyLevelId;
    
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
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RenmevikModel", "FK_FormalCourses_CompetencyLevels", "FormalCours")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<FormalCours> FormalCourses
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<FormalCours>("RenmevikModel.FK_FormalCourses_CompetencyLevels", "FormalCours");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<FormalCours>("RenmevikModel.FK_FormalCourses_CompetencyLevels", "FormalCours", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RenmevikModel", "FK_InformalCourses_CompetencyLevels", "InformalCours")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<InformalCours> InformalCourses
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<InformalCours>("RenmevikModel.FK_InformalCourses_CompetencyLevels", "InformalCours");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<InformalCours>("RenmevikModel.FK_InformalCourses_CompetencyLevels", "InformalCours", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RenmevikModel", "FK_UserGuideCounts_CompetencyLevels", "UserGuideCount")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<UserGuideCount> UserGuideCounts
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<UserGuideCount>("RenmevikModel.FK_UserGuideCounts_CompetencyLevels", "UserGuideCount");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<UserGuideCount>("RenmevikModel.FK_UserGuideCounts_CompetencyLevels", "UserGuideCount", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RenmevikModel", "FK_CompetencyLevelCounts_CompetencyLevels", "CompetencyLevelCount")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<CompetencyLevelCount> CompetencyLevelCounts
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CompetencyLevelCount>("RenmevikModel.FK_CompetencyLevelCounts_CompetencyLevels", "CompetencyLevelCount");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CompetencyLevelCount>("RenmevikModel.FK_CompetencyLevelCounts_CompetencyLevels", "CompetencyLevelCount", value);
                }
            }
        }

        #endregion
    }

    #endregion
    
}
