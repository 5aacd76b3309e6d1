/*
 * CourseType is an Entity Framework entity with an Int32 key, a required Name, and the
 * UserGuideCounts collection, which is read from the inherited RelationshipManager under
 * FK_UserGuideCounts_CourseTypes. Every scalar write is reported to the change tracker through
 * ReportPropertyChanging and ReportPropertyChanged, wrapped in optional partial hooks that run
 * before and after the store.
 */
namespace QuaraDor.Business {
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="RenmevikModel", Name="CourseType")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class CourseType : global::System.Data.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Create a new CourseType object.
        /// </summary>
        /// <param name="courseTypeId">Initial value of the CourseTypeId property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        public static CourseType CreateCourseType(global::System.Int32 courseTypeId, global::System.String name) {
            // Sets only the two non-nullable scalars. A null name throws from the Name setter, and
            // the collection starts empty until UserGuideCount entities are added or loaded.
            CourseType courseType = new CourseType();
            courseType.CourseTypeId = courseTypeId;
            courseType.Name = name;
            return courseType;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 CourseTypeId {
            get {
                return _CourseTypeId;
            }
            set {
                // Reassigning the current key raises nothing. Only a different id runs the hooks
                // and notifications.
                if (_CourseTypeId != value) {
                    OnCourseTypeIdChanging(value);
                    ReportPropertyChanging("CourseTypeId");
                    _CourseTypeId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CourseTypeId");
                    OnCourseTypeIdChanged();
                }
            }
        }
        private global::System.Int32 _CourseTypeId;
        partial void OnCourseTypeIdChanging(global::System.Int32 value);
        partial void OnCourseTypeIdChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Name {
            get {
                return _Name;
            }
            set {
                // The hook sees the raw value before validation, so a null still reaches it and
                // only fails afterwards in SetValidValue.
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                // The string is non-nullable: null throws a ConstraintException, and any other
                // string is stored as given.
                _Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private global::System.String _Name;
        partial void OnNameChanging(global::System.String value);
        partial void OnNameChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RenmevikModel", "FK_UserGuideCounts_CourseTypes", "UserGuideCount")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<UserGuideCount> UserGuideCounts {
            get {
                // Gives the manager's EntityCollection, so code can add or remove UserGuideCount
                // items on it directly and the tracker sees those relationship changes.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<UserGuideCount>("RenmevikModel.FK_UserGuideCounts_CourseTypes", "UserGuideCount");
            }
            set {
                // A null assignment is skipped, so the collection the manager holds is never
                // replaced by nothing.
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<UserGuideCount>("RenmevikModel.FK_UserGuideCounts_CourseTypes", "UserGuideCount", value);
                }
            }
        }
    }
    
    #endregion
    
}
