/*
 * Maps a competency category row for Entity Framework's object context, with a key, a required
 * name, an enabled flag and a sort value. Scalar setters follow the same hook, report, write,
 * report sequence so the context tracks each edit. Three collection properties fetch related
 * formal courses, user guide counts and competency category counts from the relationship manager
 * for this category.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization; 

namespace QuaraDor.Business {
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="RenmevikModel", Name="CompetencyCategory")]
    public partial class CompetencyCategory : EntityObject {
        /// <summary>
        /// Every argument is required because each maps to a non-nullable column; the name is
        /// checked by its setter, so CreateCompetencyCategory(3, null, true, 1) throws before the
        /// entity is returned.
        /// </summary>
        public static CompetencyCategory CreateCompetencyCategory(int competencyCategoryId, string name, bool enabled, int sortOrder) {
            CompetencyCategory competencyCategory = new CompetencyCategory();
            competencyCategory.CompetencyCategoryId = competencyCategoryId;
            competencyCategory.Name = name;
            competencyCategory.Enabled = enabled;
            competencyCategory.SortOrder = sortOrder;
            return competencyCategory;
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int CompetencyCategoryId {
            get {
                return _CompetencyCategoryId;
            }
            set {
                // Only a real change to the key runs the hooks and reports, so setting the same id
                // again is silent.
                if (_CompetencyCategoryId != value) {
                    OnCompetencyCategoryIdChanging(value);
                    ReportPropertyChanging("CompetencyCategoryId");
                    _CompetencyCategoryId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CompetencyCategoryId");
                    OnCompetencyCategoryIdChanged();
                }
            }
        }
        private int _CompetencyCategoryId;
        /// <summary>
        /// These hook declarations have no body here, so the calls in the setter compile away
        /// unless another part of the partial class supplies one.
        /// </summary>
        partial void OnCompetencyCategoryIdChanging(int value);
        partial void OnCompetencyCategoryIdChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string Name {
            get {
                return _Name;
            }
            set {
                // No equality check here: every assignment, even of the current name, raises
                // change reports. A null name makes SetValidValue throw a ConstraintException
                // after the Changing report but before the field is written.
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private string _Name;
        partial void OnNameChanging(string value);
        partial void OnNameChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool Enabled {
            get {
                return _Enabled;
            }
            set {
                // Change reports fire on every assignment, including one that repeats the current
                // value.
                OnEnabledChanging(value);
                ReportPropertyChanging("Enabled");
                _Enabled = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Enabled");
                OnEnabledChanged();
            }
        }
        private bool _Enabled;
        partial void OnEnabledChanging(bool value);
        partial void OnEnabledChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int SortOrder {
            get {
                return _SortOrder;
            }
            set {
                // Any int is accepted; the setter checks no range, so negative or duplicate sort
                // values are stored as given.
                OnSortOrderChanging(value);
                ReportPropertyChanging("SortOrder");
                _SortOrder = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SortOrder");
                OnSortOrderChanged();
            }
        }
        private int _SortOrder;
        partial void OnSortOrderChanging(int value);
        partial void OnSortOrderChanged();

        /// <summary>
        /// Excluded from XML and SOAP output but serialized as a data contract member. The getter
        /// returns the collection the relationship manager holds for this foreign key, and the
        /// setter ignores null, only attaching a supplied collection.
        /// </summary>
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RenmevikModel", "FK_FormalCourses_CompetencyCategories", "FormalCours")]
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        public EntityCollection<FormalCours> FormalCourses {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<FormalCours>("RenmevikModel.FK_FormalCourses_CompetencyCategories", "FormalCours");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<FormalCours>("RenmevikModel.FK_FormalCourses_CompetencyCategories", "FormalCours", value);
                }
            }
        }

        /// <summary>
        /// Follows the FormalCourses pattern over the user guide count relationship; the name
        /// strings must match the model exactly.
        /// </summary>
        [DataMemberAttribute()]
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [EdmRelationshipNavigationPropertyAttribute("RenmevikModel", "FK_UserGuideCounts_CompetencyCategories", "UserGuideCount")]
        public EntityCollection<UserGuideCount> UserGuideCounts {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<UserGuideCount>("RenmevikModel.FK_UserGuideCounts_CompetencyCategories", "UserGuideCount");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<UserGuideCount>("RenmevikModel.FK_UserGuideCounts_CompetencyCategories", "UserGuideCount", value);
                }
            }
        }

        /// <summary>
        /// Same pattern for competency category counts; with the context's lazy loading on, reading
        /// this collection from a tracked entity can trigger a database query.
        /// </summary>
        [XmlIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RenmevikModel", "FK_CompetencyCategoryCounts_CompetencyCategories", "CompetencyCategoryCount")]
        [SoapIgnore()]
        public EntityCollection<CompetencyCategoryCount> CompetencyCategoryCounts {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CompetencyCategoryCount>("RenmevikModel.FK_CompetencyCategoryCounts_CompetencyCategories", "CompetencyCategoryCount");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CompetencyCategoryCount>("RenmevikModel.FK_CompetencyCategoryCounts_CompetencyCategories", "CompetencyCategoryCount", value);
                }
            }
        }
    }
    
}
