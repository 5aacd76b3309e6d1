/*
 * Cours is an Entity Framework entity with an Int32 key, a required Description string, and two
 * collections, FormalCourses and InformalCourses. Each collection is read from the inherited
 * RelationshipManager by association name and role. Scalar setters use the same hook, notify,
 * store, notify sequence as the other entities, and only the key setter skips writes of an
 * unchanged value. FormalCourses is the many side of the same FK_FormalCourses_Courses association
 * that FormalCours.Cours reads, so the two properties describe one relationship from opposite
 * ends.
 */
namespace QuaraDor.Business {
    
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="RenmevikModel", Name="Cours")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class Cours : global::System.Data.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Create a new Cours object.
        /// </summary>
        /// <param name="courseId">Initial value of the CourseId property.</param>
        /// <param name="description">Initial value of the Description property.</param>
        public static Cours CreateCours(global::System.Int32 courseId, global::System.String description) {
            // Passing a null description makes the Description setter throw before anything is
            // returned, because that property is non-nullable. A courseId of 0 leaves the key at
            // its default with no notifications.
            Cours cours = new Cours();
            cours.CourseId = courseId;
            cours.Description = description;
            return cours;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 CourseId {
            get {
                return _CourseId;
            }
            set {
                // Same-value key writes stop here, so only an actual change reaches the hooks and
                // the change tracker.
                if (_CourseId != value) {
                    OnCourseIdChanging(value);
                    ReportPropertyChanging("CourseId");
                    _CourseId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CourseId");
                    OnCourseIdChanged();
                }
            }
        }
        private global::System.Int32 _CourseId;
        partial void OnCourseIdChanging(global::System.Int32 value);
        partial void OnCourseIdChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Description {
            get {
                return _Description;
            }
            set {
                // OnDescriptionChanging receives the incoming value unchecked, null included,
                // because the null check happens later inside SetValidValue.
                OnDescriptionChanging(value);
                ReportPropertyChanging("Description");
                // The false argument declares the string non-nullable, so SetValidValue throws a
                // ConstraintException on null. In that case the field keeps its old value,
                // although ReportPropertyChanging has already been raised for the attempt.
                _Description = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Description");
                OnDescriptionChanged();
            }
        }
        private global::System.String _Description;
        partial void OnDescriptionChanging(global::System.String value);
        partial void OnDescriptionChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RenmevikModel", "FK_FormalCourses_Courses", "FormalCours")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<FormalCours> FormalCourses {
            get {
                // Returns the manager's live EntityCollection. Adding or removing a FormalCours
                // here also updates that entity's Cours reference, because both ends share
                // FK_FormalCourses_Courses.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<FormalCours>("RenmevikModel.FK_FormalCourses_Courses", "FormalCours");
            }
            set {
                // Null is ignored. A non-null collection, as produced during deserialisation, is
                // attached to the manager with InitializeRelatedCollection.
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<FormalCours>("RenmevikModel.FK_FormalCourses_Courses", "FormalCours", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RenmevikModel", "FK_InformalCourses_Courses", "InformalCours")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<InformalCours> InformalCourses {
            get {
                // Same pattern for the FK_InformalCourses_Courses association with the
                // InformalCours role.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<InformalCours>("RenmevikModel.FK_InformalCourses_Courses", "InformalCours");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<InformalCours>("RenmevikModel.FK_InformalCourses_Courses", "InformalCours", value);
                }
            }
        }
    }
    
    #endregion
    
}
