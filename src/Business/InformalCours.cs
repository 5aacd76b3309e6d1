/*
 * Maps one row of the InformalCours entity type in the RenmevikModel conceptual model onto an
 * Entity Framework EntityObject, so an ObjectContext can track, load and save it. Eight integer
 * scalars live in plain backing fields, and every setter brackets its write with
 * ReportPropertyChanging and ReportPropertyChanged so the change tracker sees the edit. Six
 * navigation properties do not store anything themselves; each asks the entity's
 * RelationshipManager for the EntityReference or EntityCollection of a named relationship and
 * role. The same relationship names also appear on InformalCourseBullet, InformalCourseHeader and
 * PerformanceContribution, which hold the opposite ends of three of these links.
 */
using System.Data.Objects.DataClasses;

namespace QuaraDor.Business
{
    #region Contexts
    
    /// <summary>
    /// Binds the class to the entity type "InformalCours" in the "RenmevikModel" namespace; both
    /// strings must match the conceptual model or the metadata lookup fails. IsReference=true makes
    /// the data contract serializer write object ids rather than copies, which matters because
    /// bullets, headers and contributions can point back to this entity and would otherwise form
    /// cycles.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="RenmevikModel", Name="InformalCours")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class InformalCours : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new InformalCours object.
        /// </summary>
        /// <param name="informalCourseId">Initial value of the InformalCourseId property.</param>
        /// <param name="informalCourseHeaderId">Initial value of the InformalCourseHeaderId property.</param>
        /// <param name="courseId">Initial value of the CourseId property.</param>
        /// <param name="competencyId">Initial value of the CompetencyId property.</param>
        /// <param name="competencyLevelId">Initial value of the CompetencyLevelId property.</param>
        /// <param name="performanceContributionId">Initial value of the PerformanceContributionId property.</param>
        /// <param name="competencyTypeId">Initial value of the CompetencyTypeId property.</param>
        /// <param name="sortOrder">Initial value of the SortOrder property.</param>
        public static InformalCours CreateInformalCours(global::System.Int32 informalCourseId, global::System.Int32 informalCourseHeaderId, global::System.Int32 courseId, global::System.Int32 competencyId, global::System.Int32 competencyLevelId, global::System.Int32 performanceContributionId, global::System.Int32 competencyTypeId, global::System.Int32 sortOrder)
        {
            // Builds a detached instance and assigns all eight non-nullable scalars through their
            // setters, so each assignment runs the same change reporting as later edits.
            // Navigation properties are left empty and must be set separately. For example,
            // CreateInformalCours(1, 2, 3, 4, 5, 6, 7, 0) yields an entity with InformalCourseId
            // 1, InformalCourseHeaderId 2 and SortOrder 0; any property not passed in simply keeps
            // its field default.
            InformalCours informalCours = new InformalCours();
            informalCours.InformalCourseId = informalCourseId;
            informalCours.InformalCourseHeaderId = informalCourseHeaderId;
            informalCours.CourseId = courseId;
            informalCours.CompetencyId = competencyId;
            informalCours.CompetencyLevelId = competencyLevelId;
            informalCours.PerformanceContributionId = performanceContributionId;
            informalCours.CompetencyTypeId = competencyTypeId;
            informalCours.SortOrder = sortOrder;
            return informalCours;
        }

        #endregion

        #region Primitive Properties
        
        /// <summary>
        /// EntityKeyProperty=true marks InformalCourseId as the entity key; IsNullable=false means
        /// the model rejects a missing value, which for an Int32 can only be enforced through the
        /// model since the field is never null.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 InformalCourseId
        {
            get
            {
                return _InformalCourseId;
            }
            set
            {
                // Only the key setter skips work when the new value equals the old one. Entity
                // Framework refuses changes to the key of an entity it already tracks, so
                // re-assigning the same id on an attached entity must not reach
                // ReportPropertyChanging.
                if (_InformalCourseId != value)
                {
                    // The order is required: ReportPropertyChanging lets the tracker record the
                    // original value before the field is overwritten, and ReportPropertyChanged
                    // then marks the property as modified. Swapping or dropping either call leaves
                    // the tracker with a wrong original value or with no record of the edit.
                    ReportPropertyChanging("InformalCourseId");
                    // For a non-nullable Int32 SetValidValue performs no conversion and returns
                    // the value unchanged; it is called so every scalar setter follows the same
                    // pattern.
                    _InformalCourseId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("InformalCourseId");
                }
            }
        }
        /// <summary>
        /// Backing fields for the eight scalar properties. Each starts at 0 until the factory
        /// method, a setter or materialization from the store assigns it, so a new InformalCours()
        /// has all ids at 0.
        /// </summary>
        private global::System.Int32 _InformalCourseId;
        private global::System.Int32 _InformalCourseHeaderId;
        private global::System.Int32 _CourseId;
        private global::System.Int32 _CompetencyId;
        private global::System.Int32 _CompetencyLevelId;
        private global::System.Int32 _PerformanceContributionId;
        private global::System.Int32 _CompetencyTypeId;
        private global::System.Int32 _SortOrder;

        /// <summary>
        /// Non-key scalar: EntityKeyProperty=false, so it can be changed freely on a tracked entity
        /// and only marks the property as modified.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 InformalCourseHeaderId
        {
            get
            {
                return _InformalCourseHeaderId;
            }
            set
            {
                // Unlike the key setter, no equality check guards this setter, so assigning the
                // current value still raises both notifications and the tracker marks the property
                // as modified.
                ReportPropertyChanging("InformalCourseHeaderId");
                _InformalCourseHeaderId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("InformalCourseHeaderId");
            }
        }

        /// <summary>
        /// CourseId is an ordinary integer in its own field, while the Cours navigation property
        /// further down is resolved through the relationship manager; this class assigns the two
        /// separately and neither setter touches the other.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 CourseId
        {
            get
            {
                return _CourseId;
            }
            set
            {
                ReportPropertyChanging("CourseId");
                _CourseId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CourseId");
            }
        }

        /// <summary>
        /// Same setter pattern as CourseId; CompetencyId sits beside the Competency navigation
        /// property, which this class reads and writes on its own.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 CompetencyId
        {
            get
            {
                return _CompetencyId;
            }
            set
            {
                ReportPropertyChanging("CompetencyId");
                _CompetencyId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CompetencyId");
            }
        }

        /// <summary>
        /// Same setter pattern; CompetencyLevelId sits beside the CompetencyLevel navigation
        /// property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 CompetencyLevelId
        {
            get
            {
                return _CompetencyLevelId;
            }
            set
            {
                ReportPropertyChanging("CompetencyLevelId");
                _CompetencyLevelId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CompetencyLevelId");
            }
        }

        /// <summary>
        /// Same setter pattern; PerformanceContributionId sits beside the PerformanceContribution
        /// navigation property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 PerformanceContributionId
        {
            get
            {
                return _PerformanceContributionId;
            }
            set
            {
                ReportPropertyChanging("PerformanceContributionId");
                _PerformanceContributionId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PerformanceContributionId");
            }
        }

        /// <summary>
        /// Same setter pattern; CompetencyTypeId sits beside the CompetencyType navigation
        /// property.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 CompetencyTypeId
        {
            get
            {
                return _CompetencyTypeId;
            }
            set
            {
                ReportPropertyChanging("CompetencyTypeId");
                _CompetencyTypeId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CompetencyTypeId");
            }
        }

        /// <summary>
        /// SortOrder is a plain non-key integer with no range check; any Int32, including negative
        /// values, is accepted.
        /// </summary>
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
                _SortOrder = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SortOrder");
            }
        }
        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// Declares this property as the "Competency" end of the FK_InformalCourses_Competencies
        /// relationship. XmlIgnore and SoapIgnore keep the XML and SOAP serializers from walking
        /// into related entities, while DataMember still includes the link in data contract
        /// serialization, where IsReference handles cycles.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RenmevikModel", "FK_InformalCourses_Competencies", "Competency")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Competency Competency
        {
            get
            {
                // Reads the target entity from the EntityReference; the result is null when no
                // related Competency is attached to this entity in memory. The relationship and
                // role strings must match the attribute above exactly, or the relationship manager
                // cannot find the end.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Competency>("RenmevikModel.FK_InformalCourses_Competencies", "Competency").Value;
            }
            // Assigning through EntityReference.Value adds or replaces the link in the
            // relationship manager; assigning null removes the current link rather than being
            // ignored.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Competency>("RenmevikModel.FK_InformalCourses_Competencies", "Competency").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference itself, which lets callers load the related entity or
        /// inspect its state rather than only its Value. Browsable(false) hides it from designer
        /// property grids.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Competency> CompetencyReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Competency>("RenmevikModel.FK_InformalCourses_Competencies", "Competency");
            }
            set
            {
                // A null assignment is skipped entirely, so setting CompetencyReference to null
                // leaves the existing reference in place. Only a non-null reference is handed to
                // InitializeRelatedReference, which is the path used when a deserialized reference
                // is attached to this entity.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Competency>("RenmevikModel.FK_InformalCourses_Competencies", "Competency", value);
                }
            }
        }

        /// <summary>
        /// Same pattern as Competency, for the "CompetencyLevel" end of
        /// FK_InformalCourses_CompetencyLevels.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RenmevikModel", "FK_InformalCourses_CompetencyLevels", "CompetencyLevel")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public CompetencyLevel CompetencyLevel
        {
            get
            {
                // Returns null when no CompetencyLevel is attached to this entity.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompetencyLevel>("RenmevikModel.FK_InformalCourses_CompetencyLevels", "CompetencyLevel").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompetencyLevel>("RenmevikModel.FK_InformalCourses_CompetencyLevels", "CompetencyLevel").Value = value;
            }
        }
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<CompetencyLevel> CompetencyLevelReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompetencyLevel>("RenmevikModel.FK_InformalCourses_CompetencyLevels", "CompetencyLevel");
            }
            set
            {
                // A null reference is ignored here, as with CompetencyReference.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CompetencyLevel>("RenmevikModel.FK_InformalCourses_CompetencyLevels", "CompetencyLevel", value);
                }
            }
        }

        /// <summary>
        /// Same pattern, for the "CompetencyType" end of FK_InformalCourses_CompetencyTypes.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RenmevikModel", "FK_InformalCourses_CompetencyTypes", "CompetencyType")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public CompetencyType CompetencyType
        {
            get
            {
                // Returns null when no CompetencyType is attached to this entity.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompetencyType>("RenmevikModel.FK_InformalCourses_CompetencyTypes", "CompetencyType").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompetencyType>("RenmevikModel.FK_InformalCourses_CompetencyTypes", "CompetencyType").Value = value;
            }
        }
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<CompetencyType> CompetencyTypeReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompetencyType>("RenmevikModel.FK_InformalCourses_CompetencyTypes", "CompetencyType");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CompetencyType>("RenmevikModel.FK_InformalCourses_CompetencyTypes", "CompetencyType", value);
                }
            }
        }

        /// <summary>
        /// Same pattern; the target type and role are both named Cours, and the relationship is
        /// FK_InformalCourses_Courses.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RenmevikModel", "FK_InformalCourses_Courses", "Cours")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Cours Cours
        {
            get
            {
                // Returns null when no Cours is attached to this entity.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Cours>("RenmevikModel.FK_InformalCourses_Courses", "Cours").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Cours>("RenmevikModel.FK_InformalCourses_Courses", "Cours").Value = value;
            }
        }
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Cours> CoursReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Cours>("RenmevikModel.FK_InformalCourses_Courses", "Cours");
            }
            set
            {
                // A null assignment leaves the current CoursReference untouched.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Cours>("RenmevikModel.FK_InformalCourses_Courses", "Cours", value);
                }
            }
        }

        /// <summary>
        /// The "many" side of FK_InformalCourseBullets_InformalCourses: the bullets belonging to
        /// this entity. InformalCourseBullet.InformalCours is the opposite end of the same
        /// relationship, so adding a bullet here and setting the bullet's InformalCours both record
        /// one link in the relationship manager.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RenmevikModel", "FK_InformalCourseBullets_InformalCourses", "InformalCourseBullet")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<InformalCourseBullet> InformalCourseBullets
        {
            get
            {
                // Returns the live EntityCollection owned by the relationship manager, not a copy.
                // Adding or removing items changes the relationships tracked for this entity, and
                // the collection can be empty when no bullets are attached.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<InformalCourseBullet>("RenmevikModel.FK_InformalCourseBullets_InformalCourses", "InformalCourseBullet");
            }
            set
            {
                // Null is ignored, so the getter never returns null. A non-null collection is
                // passed to InitializeRelatedCollection, which attaches a deserialized collection
                // instead of appending its items one by one.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<InformalCourseBullet>("RenmevikModel.FK_InformalCourseBullets_InformalCourses", "InformalCourseBullet", value);
                }
            }
        }
    
        /// <summary>
        /// The "InformalCourseHeader" end of FK_InformalCourses_InformalCourseHeaders;
        /// InformalCourseHeader.InformalCourses holds the collection side of this same
        /// relationship.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RenmevikModel", "FK_InformalCourses_InformalCourseHeaders", "InformalCourseHeader")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public InformalCourseHeader InformalCourseHeader
        {
            get
            {
                // Returns null when no header is attached to this entity, even if
                // InformalCourseHeaderId holds a non-zero value.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<InformalCourseHeader>("RenmevikModel.FK_InformalCourses_InformalCourseHeaders", "InformalCourseHeader").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<InformalCourseHeader>("RenmevikModel.FK_InformalCourses_InformalCourseHeaders", "InformalCourseHeader").Value = value;
            }
        }
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<InformalCourseHeader> InformalCourseHeaderReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<InformalCourseHeader>("RenmevikModel.FK_InformalCourses_InformalCourseHeaders", "InformalCourseHeader");
            }
            set
            {
                // A null reference is ignored, as with the other Reference setters.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<InformalCourseHeader>("RenmevikModel.FK_InformalCourses_InformalCourseHeaders", "InformalCourseHeader", value);
                }
            }
        }

        /// <summary>
        /// The "PerformanceContribution" end of FK_InformalCourses_PerformanceContributions;
        /// PerformanceContribution.InformalCourses is the collection side of the same relationship.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RenmevikModel", "FK_InformalCourses_PerformanceContributions", "PerformanceContribution")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public PerformanceContribution PerformanceContribution
        {
            get
            {
                // Returns null when no PerformanceContribution is attached to this entity.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PerformanceContribution>("RenmevikModel.FK_InformalCourses_PerformanceContributions", "PerformanceContribution").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PerformanceContribution>("RenmevikModel.FK_InformalCourses_PerformanceContributions", "PerformanceContribution").Value = value;
            }
        }
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<PerformanceContribution> PerformanceContributionReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PerformanceContribution>("RenmevikModel.FK_InformalCourses_PerformanceContributions", "PerformanceContribution");
            }
            set
            {
                // A null assignment is dropped without clearing the existing reference.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<PerformanceContribution>("RenmevikModel.FK_InformalCourses_PerformanceContributions", "PerformanceContribution", value);
                }
            }
        }
        #endregion
    }

    #endregion
    
}
