/*
 * Maps a competency row for Entity Framework's object context. A factory builds an instance from
 * its key and required text. Each scalar setter wraps its field write in partial hooks and
 * base-class change reports so the context can track edits. Three collection properties reach
 * related formal courses, informal courses and user guide counts through the relationship manager.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization; 

namespace QuaraDor.Business {
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="RenmevikModel", Name="Competency")]
    public partial class Competency : EntityObject {
        /// <summary>
        /// Assigns through the property setters so their checks apply; CreateCompetency(5, null)
        /// throws in the Description setter instead of returning an entity without text.
        /// </summary>
        public static Competency CreateCompetency(int competencyId, string description) {
            Competency competency = new Competency();
            competency.CompetencyId = competencyId;
            competency.Description = description;
            return competency;
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int CompetencyId {
            get {
                return _CompetencyId;
            }
            set {
                // Assigning the current key does nothing, so no change reports are raised;
                // otherwise the Changing report precedes the field write and the Changed report
                // follows it.
                if (_CompetencyId != value) {
                    OnCompetencyIdChanging(value);
                    ReportPropertyChanging("CompetencyId");
                    _CompetencyId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CompetencyId");
                    OnCompetencyIdChanged();
                }
            }
        }
        private int _CompetencyId;
        /// <summary>
        /// Partial methods without a body are dropped along with their calls, so implementing them
        /// in another part of the class is how to react to key changes.
        /// </summary>
        partial void OnCompetencyIdChanging(int value);
        partial void OnCompetencyIdChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Description {
            get {
                return _Description;
            }
            set {
                // Unlike the key, this setter reports a change even when the value is the same.
                // SetValidValue with false rejects null with a ConstraintException before the
                // field is written, matching IsNullable=false.
                OnDescriptionChanging(value);
                ReportPropertyChanging("Description");
                _Description = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Description");
                OnDescriptionChanged();
            }
        }
        private string _Description;
        partial void OnDescriptionChanging(string value);
        partial void OnDescriptionChanged();

        /// <summary>
        /// Skipped by XML and SOAP serializers but kept for data contract serialization, where
        /// IsReference lets an entity reached twice be written once. The setter only hands a
        /// non-null collection to the relationship manager, so assigning null does nothing.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RenmevikModel", "FK_FormalCourses_Competencies", "FormalCours")]
        public EntityCollection<FormalCours> FormalCourses {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<FormalCours>("RenmevikModel.FK_FormalCourses_Competencies", "FormalCours");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<FormalCours>("RenmevikModel.FK_FormalCourses_Competencies", "FormalCours", value);
                }
            }
        }
    
        /// <summary>
        /// Same pattern as FormalCourses; the relationship and role strings must match the model
        /// names for the lookup to work.
        /// </summary>
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RenmevikModel", "FK_InformalCourses_Competencies", "InformalCours")]
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        public EntityCollection<InformalCours> InformalCourses {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<InformalCours>("RenmevikModel.FK_InformalCourses_Competencies", "InformalCours");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<InformalCours>("RenmevikModel.FK_InformalCourses_Competencies", "InformalCours", value);
                }
            }
        }

        [XmlIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RenmevikModel", "FK_UserGuideCounts_Competencies", "UserGuideCount")]
        [SoapIgnore()]
        public EntityCollection<UserGuideCount> UserGuideCounts {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<UserGuideCount>("RenmevikModel.FK_UserGuideCounts_Competencies", "UserGuideCount");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<UserGuideCount>("RenmevikModel.FK_UserGuideCounts_Competencies", "UserGuideCount", value);
                }
            }
        }
    }
    
}
