namespace QuaraDor.Business
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="RenmevikModel", Name="CompetencyTypeCount")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class CompetencyTypeCount : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new CompetencyTypeCount object.
        /// </summary>
        /// <param name="competencyTypeCountId">Initial value of the CompetencyTypeCountId property.</param>
        /// <param name="competencyTypeId">Initial value of the CompetencyTypeId property.</param>
        /// <param name="usageDate">Initial value of the UsageDate property.</param>
        public static CompetencyTypeCount CreateCompetencyTypeCount(long competencyTypeCountId, int competencyTypeId, global::System.DateTime usageDate)
        {
            CompetencyTypeCount competencyTypeCount = new CompetencyTypeCount();
            competencyTypeCount.CompetencyTypeCountId = competencyTypeCountId;
            competencyTypeCount.CompetencyTypeId = competencyTypeId;
            competencyTypeCount.UsageDate = usageDate;
            return competencyTypeCount;
        }

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long CompetencyTypeCountId
        {
            get
            {
                return _CompetencyTypeCountId;
            }
            set
            {
                if (_CompetencyTypeCountId != value)
                {
                    ReportPropertyChanging("CompetencyTypeCountId");
                    _CompetencyTypeCountId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CompetencyTypeCountId");
                }
            }
        }
        private long _CompetencyTypeCountId;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int CompetencyTypeId
        {
            get
            {
                return _CompetencyTypeId;
            }
            set
            {
                ReportPropertyChanging("CompetencyTypeId");
                _CompetencyTypeId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CompetencyTypeId");
            }
        }
        private int _CompetencyTypeId;
    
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
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RenmevikModel", "FK_CompetencyTypeCounts_CompetencyTypes", "CompetencyType")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public CompetencyType CompetencyType
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompetencyType>("RenmevikModel.FK_CompetencyTypeCounts_CompetencyTypes", "CompetencyType").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompetencyType>("RenmevikModel.FK_CompetencyTypeCounts_CompetencyTypes", "CompetencyType").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<CompetencyType> CompetencyTypeReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompetencyType>("RenmevikModel.FK_CompetencyTypeCounts_CompetencyTypes", "CompetencyType");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CompetencyType>("RenmevikModel.FK_CompetencyTypeCounts_CompetencyTypes", "CompetencyType", value);
                }
            }
        }

        #endregion
    }

    #endregion
    
}
