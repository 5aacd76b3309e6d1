namespace QuaraDor.Business
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="RenmevikModel", Name="CompetencyLevelCount")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class CompetencyLevelCount : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new CompetencyLevelCount object.
        /// </summary>
        /// <param name="competencyLevelCountId">Initial value of the CompetencyLevelCountId property.</param>
        /// <param name="competencyLevelId">Initial value of the CompetencyLevelId property.</param>
        /// <param name="usageDate">Initial value of the UsageDate property.</param>
        public static CompetencyLevelCount CreateCompetencyLevelCount(long competencyLevelCountId, int competencyLevelId, global::System.DateTime usageDate)
        {
            CompetencyLevelCount competencyLevelCount = new CompetencyLevelCount();
            competencyLevelCount.CompetencyLevelCountId = competencyLevelCountId;
            competencyLevelCount.CompetencyLevelId = competencyLevelId;
            competencyLevelCount.UsageDate = usageDate;
            return competencyLevelCount;
        }

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long CompetencyLevelCountId
        {
            get
            {
                return _CompetencyLevelCountId;
            }
            set
            {
                if (_CompetencyLevelCountId != value)
                {
                    ReportPropertyChanging("CompetencyLevelCountId");
                    _CompetencyLevelCountId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CompetencyLevelCountId");
                }
            }
        }
        private long _CompetencyLevelCountId;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int CompetencyLevelId
        {
            get
            {
                return _CompetencyLevelId;
            }
            set
            {
                ReportPropertyChanging("CompetencyLevelId");
                _CompetencyLevelId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CompetencyLevelId");
            }
        }
        private int _CompetencyLevelId;
    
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
        private global::System.DateTime _UsageDate;

        #endregion
    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RenmevikModel", "FK_CompetencyLevelCounts_CompetencyLevels", "CompetencyLevel")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public CompetencyLevel CompetencyLevel
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompetencyLevel>("RenmevikModel.FK_CompetencyLevelCounts_CompetencyLevels", "CompetencyLevel").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompetencyLevel>("RenmevikModel.FK_CompetencyLevelCounts_CompetencyLevels", "CompetencyLevel").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<CompetencyLevel> CompetencyLevelReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompetencyLevel>("RenmevikModel.FK_CompetencyLevelCounts_CompetencyLevels", "CompetencyLevel");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CompetencyLevel>("RenmevikModel.FK_CompetencyLevelCounts_CompetencyLevels", "CompetencyLevel", value);
                }
            }
        }

        #endregion
    }

    #endregion
    
}
