namespace QuaraDor.Business
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="RenmevikModel", Name="CompetencyCategoryCount")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class CompetencyCategoryCount : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new CompetencyCategoryCount object.
        /// </summary>
        /// <param name="competencyCategoryCountId">Initial value of the CompetencyCategoryCountId property.</param>
        /// <param name="competencyCategoryId">Initial value of the CompetencyCategoryId property.</param>
        /// <param name="usageDate">Initial value of the UsageDate property.</param>
        public static CompetencyCategoryCount CreateCompetencyCategoryCount(long competencyCategoryCountId, int competencyCategoryId, global::System.DateTime usageDate)
        {
            CompetencyCategoryCount competencyCategoryCount = new CompetencyCategoryCount();
            competencyCategoryCount.CompetencyCategoryCountId = competencyCategoryCountId;
            competencyCategoryCount.CompetencyCategoryId = competencyCategoryId;
            competencyCategoryCount.UsageDate = usageDate;
            return competencyCategoryCount;
        }

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long CompetencyCategoryCountId
        {
            get
            {
                return _CompetencyCategoryCountId;
            }
            set
            {
                if (_CompetencyCategoryCountId != value)
                {
                    ReportPropertyChanging("CompetencyCategoryCountId");
                    _CompetencyCategoryCountId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CompetencyCategoryCountId");
                }
            }
        }
        private long _CompetencyCategoryCountId;
        private global::System.DateTime _UsageDate;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int CompetencyCategoryId
        {
            get
            {
                return _CompetencyCategoryId;
            }
            set
            {
                ReportPropertyChanging("CompetencyCategoryId");
                _CompetencyCategoryId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CompetencyCategoryId");
            }
        }
        private int _CompetencyCategoryId;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime UsageDate
        {
            get
            {
                return _UsageDate;
            }
            set
            {
                ReportPropertyChanging("UsageDate");
                _UsageDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UsageDate");
            }
        }

        #endregion
    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RenmevikModel", "FK_CompetencyCategoryCounts_CompetencyCategories", "CompetencyCategory")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public CompetencyCategory CompetencyCategory
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompetencyCategory>("RenmevikModel.FK_CompetencyCategoryCounts_CompetencyCategories", "CompetencyCategory").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompetencyCategory>("RenmevikModel.FK_CompetencyCategoryCounts_CompetencyCategories", "CompetencyCategory").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<CompetencyCategory> CompetencyCategoryReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompetencyCategory>("RenmevikModel.FK_CompetencyCategoryCounts_CompetencyCategories", "CompetencyCategory");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CompetencyCategory>("RenmevikModel.FK_CompetencyCategoryCounts_CompetencyCategories", "CompetencyCategory", value);
                }
            }
        }

        #endregion
    }

    #endregion
    
}
