/*
 * Maps the InformalCourseBullet entity type of RenmevikModel onto an Entity Framework
 * EntityObject: an integer key, a required Description string, an InformalCourseId integer and a
 * SortOrder. Each setter reports the change to the context before and after writing its backing
 * field. One navigation property links each bullet to a single InformalCours through
 * FK_InformalCourseBullets_InformalCourses, the relationship whose collection end is
 * InformalCours.InformalCourseBullets.
 */
using System.Data.Objects.DataClasses;

namespace QuaraDor.Business
{
    #region Contexts
    
    /// <summary>
    /// Binds the class to the "InformalCourseBullet" entity type; IsReference=true lets a bullet
    /// and its parent InformalCours be serialized without looping on their mutual links.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="RenmevikModel", Name="InformalCourseBullet")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class InformalCourseBullet : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new InformalCourseBullet object.
        /// </summary>
        /// <param name="informalCourseBulletId">Initial value of the InformalCourseBulletId property.</param>
        /// <param name="description">Initial value of the Description property.</param>
        /// <param name="informalCourseId">Initial value of the InformalCourseId property.</param>
        /// <param name="sortOrder">Initial value of the SortOrder property.</param>
        public static InformalCourseBullet CreateInformalCourseBullet(global::System.Int32 informalCourseBulletId, global::System.String description, global::System.Int32 informalCourseId, global::System.Int32 sortOrder)
        {
            // Sets the four required scalars through their setters. Passing a null description
            // throws at the Description assignment, before InformalCourseId and SortOrder are set,
            // so no half-built bullet is returned.
            InformalCourseBullet informalCourseBullet = new InformalCourseBullet();
            informalCourseBullet.InformalCourseBulletId = informalCourseBulletId;
            informalCourseBullet.Description = description;
            informalCourseBullet.InformalCourseId = informalCourseId;
            informalCourseBullet.SortOrder = sortOrder;
            return informalCourseBullet;
        }

        #endregion

        #region Primitive Properties
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 InformalCourseBulletId
        {
            get
            {
                return _InformalCourseBulletId;
            }
            set
            {
                // The equality check keeps a same-value assignment from reaching
                // ReportPropertyChanging, since a tracked entity's key cannot be modified.
                if (_InformalCourseBulletId != value)
                {
                    ReportPropertyChanging("InformalCourseBulletId");
                    _InformalCourseBulletId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("InformalCourseBulletId");
                }
            }
        }
        private global::System.Int32 _InformalCourseBulletId;

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Description
        {
            get
            {
                return _Description;
            }
            set
            {
                ReportPropertyChanging("Description");
                // The false argument declares the string non-nullable, so SetValidValue throws a
                // ConstraintException on null. Because ReportPropertyChanging has already run, a
                // null assignment fails after the change notification but before the field is
                // written, leaving the old Description in place.
                _Description = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Description");
            }
        }
        private global::System.String _Description;

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 InformalCourseId
        {
            get
            {
                return _InformalCourseId;
            }
            set
            {
                // InformalCourseId is stored as a plain integer and is assigned independently of
                // the InformalCours navigation property below.
                ReportPropertyChanging("InformalCourseId");
                _InformalCourseId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("InformalCourseId");
            }
        }
        private global::System.Int32 _InformalCourseId;

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 SortOrder
        {
            get
            {
                return _SortOrder;
            }
            set
            {
                ReportPropertyChanging("SortOrder");
                // SortOrder accepts any Int32 and reports a change even when the value is
                // unchanged.
                _SortOrder = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SortOrder");
            }
        }
        private global::System.Int32 _SortOrder;

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// Declares this property as the single "InformalCours" end of
        /// FK_InformalCourseBullets_InformalCourses; the navigation is hidden from XML and SOAP
        /// serialization but kept for data contracts.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RenmevikModel", "FK_InformalCourseBullets_InformalCourses", "InformalCours")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public InformalCours InformalCours
        {
            get
            {
                // Returns null when the parent InformalCours is not attached to this bullet.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<InformalCours>("RenmevikModel.FK_InformalCourseBullets_InformalCourses", "InformalCours").Value;
            }
            // Assigning a parent adds this bullet to that parent's InformalCourseBullets
            // collection through the shared relationship; assigning null removes the link.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<InformalCours>("RenmevikModel.FK_InformalCourseBullets_InformalCourses", "InformalCours").Value = value;
            }
        }
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<InformalCours> InformalCoursReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<InformalCours>("RenmevikModel.FK_InformalCourseBullets_InformalCourses", "InformalCours");
            }
            set
            {
                // Only a non-null reference is initialized, so setting InformalCoursReference to
                // null has no effect.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<InformalCours>("RenmevikModel.FK_InformalCourseBullets_InformalCourses", "InformalCours", value);
                }
            }
        }
        #endregion
    }

    #endregion
    
}
