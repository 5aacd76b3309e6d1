/*
 * Maps the PerformanceContribution entity type of RenmevikModel onto an Entity Framework
 * EntityObject with an integer key, a required Name and an Enabled flag. Its three collection
 * navigations list the FormalCours, InformalCours and UserGuideCount entities that refer to a
 * contribution. Each collection is obtained from the RelationshipManager by relationship and role
 * name; the InformalCourses collection pairs with InformalCours.PerformanceContribution, so a
 * change made at either end is recorded as one link.
 */
using System.Data.Objects.DataClasses;

namespace QuaraDor.Business
{
    #region Contexts
    
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="RenmevikModel", Name="PerformanceContribution")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class PerformanceContribution : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new PerformanceContribution object.
        /// </summary>
        /// <param name="performanceContributionId">Initial value of the PerformanceContributionId property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="enabled">Initial value of the Enabled property.</param>
        public static PerformanceContribution CreatePerformanceContribution(global::System.Int32 performanceContributionId, global::System.String name, global::System.Boolean enabled)
        {
            // Builds a detached contribution with its three required scalars; a null name throws
            // at the Name assignment.
            PerformanceContribution performanceContribution = new PerformanceContribution();
            performanceContribution.PerformanceContributionId = performanceContributionId;
            performanceContribution.Name = name;
            performanceContribution.Enabled = enabled;
            return performanceContribution;
        }

        #endregion

        #region Primitive Properties
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 PerformanceContributionId
        {
            get
            {
                return _PerformanceContributionId;
            }
            set
            {
                // Same-value key assignments return early, since a tracked entity's key cannot be
                // modified.
                if (_PerformanceContributionId != value)
                {
                    ReportPropertyChanging("PerformanceContributionId");
                    _PerformanceContributionId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("PerformanceContributionId");
                }
            }
        }
        private global::System.Int32 _PerformanceContributionId;

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Name
        {
            get
            {
                return _Name;
            }
            set
            {
                ReportPropertyChanging("Name");
                // The false argument makes Name non-nullable, so a null value throws a
                // ConstraintException after ReportPropertyChanging has already run.
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
            }
        }
        private global::System.String _Name;

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean Enabled
        {
            get
            {
                return _Enabled;
            }
            set
            {
                ReportPropertyChanging("Enabled");
                // For a Boolean SetValidValue returns the value unchanged; the setter still
                // reports a change even if the flag already had that value.
                _Enabled = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Enabled");
            }
        }
        private global::System.Boolean _Enabled;
        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// Collection end of FK_FormalCourses_PerformanceContributions, returned as the live
        /// collection and empty when nothing is attached.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RenmevikModel", "FK_FormalCourses_PerformanceContributions", "FormalCours")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<FormalCours> FormalCourses
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<FormalCours>("RenmevikModel.FK_FormalCourses_PerformanceContributions", "FormalCours");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<FormalCours>("RenmevikModel.FK_FormalCourses_PerformanceContributions", "FormalCours", value);
                }
            }
        }
    
        /// <summary>
        /// Collection end of FK_InformalCourses_PerformanceContributions;
        /// InformalCours.PerformanceContribution is the single-valued end of the same relationship.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RenmevikModel", "FK_InformalCourses_PerformanceContributions", "InformalCours")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<InformalCours> InformalCourses
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<InformalCours>("RenmevikModel.FK_InformalCourses_PerformanceContributions", "InformalCours");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<InformalCours>("RenmevikModel.FK_InformalCourses_PerformanceContributions", "InformalCours", value);
                }
            }
        }

        /// <summary>
        /// Collection end of FK_UserGuideCounts_PerformanceContributions.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RenmevikModel", "FK_UserGuideCounts_PerformanceContributions", "UserGuideCount")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<UserGuideCount> UserGuideCounts
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<UserGuideCount>("RenmevikModel.FK_UserGuideCounts_PerformanceContributions", "UserGuideCount");
            }
            set
            {
                // A null collection is ignored, as in the other two collection setters.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<UserGuideCount>("RenmevikModel.FK_UserGuideCounts_PerformanceContributions", "UserGuideCount", value);
                }
            }
        }
        #endregion
    }

    #endregion
    
}
