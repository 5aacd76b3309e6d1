/*
 * FormalCours is an Entity Framework entity that links one Cours to a competency, competency type,
 * competency level, competency category, continent and performance contribution, and also holds an
 * OnlineLearning flag and a SortOrder. Each link exists twice. It is an Int32 scalar, such as
 * CompetencyId, that a setter stores and reports. It is also a navigation pair (an entity property
 * plus its EntityReference) resolved through the inherited RelationshipManager by association name
 * and role. None of the setters in this class copies a scalar into a reference or back. The static
 * factory fills all ten non-nullable scalars and sets no references.
 */
namespace QuaraDor.Business {
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="RenmevikModel", Name="FormalCours")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class FormalCours : global::System.Data.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Create a new FormalCours object.
        /// </summary>
        /// <param name="formalCourseId">Initial value of the FormalCourseId property.</param>
        /// <param name="courseId">Initial value of the CourseId property.</param>
        /// <param name="competencyTypeId">Initial value of the CompetencyTypeId property.</param>
        /// <param name="competencyLevelId">Initial value of the CompetencyLevelId property.</param>
        /// <param name="competencyCategoryId">Initial value of the CompetencyCategoryId property.</param>
        /// <param name="continentId">Initial value of the ContinentId property.</param>
        /// <param name="performanceContributionId">Initial value of the PerformanceContributionId property.</param>
        /// <param name="competencyId">Initial value of the CompetencyId property.</param>
        /// <param name="onlineLearning">Initial value of the OnlineLearning property.</param>
        /// <param name="sortOrder">Initial value of the SortOrder property.</param>
        public static FormalCours CreateFormalCours(global::System.Int32 formalCourseId, global::System.Int32 courseId, global::System.Int32 competencyTypeId, global::System.Int32 competencyLevelId, global::System.Int32 competencyCategoryId, global::System.Int32 continentId, global::System.Int32 performanceContributionId, global::System.Int32 competencyId, global::System.Boolean onlineLearning, global::System.Int32 sortOrder) {
            // Starts from a fresh, detached instance. Every assignment below goes through the
            // public setter and so runs its hooks and notifications, except a key of 0.
            FormalCours formalCours = new FormalCours();
            // With formalCourseId 0, the guarded key setter sees no change from the field default
            // and skips everything. With 7, it runs the full sequence. The other nine setters have
            // no guard, so they always run, even for 0 or false.
            formalCours.FormalCourseId = formalCourseId;
            formalCours.CourseId = courseId;
            // Nine of the ten parameters are Int32 ids passed by position. Swapping two of them,
            // say continentId and competencyId, compiles and stores each in the other's property.
            formalCours.CompetencyTypeId = competencyTypeId;
            formalCours.CompetencyLevelId = competencyLevelId;
            formalCours.CompetencyCategoryId = competencyCategoryId;
            formalCours.ContinentId = continentId;
            formalCours.PerformanceContributionId = performanceContributionId;
            formalCours.CompetencyId = competencyId;
            formalCours.OnlineLearning = onlineLearning;
            formalCours.SortOrder = sortOrder;
            return formalCours;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 FormalCourseId {
            get {
                return _FormalCourseId;
            }
            set {
                // Only a differing value gets past this check, so rewriting the same id on a
                // tracked entity is harmless. A different id is reported as a key change, which
                // the tracker can refuse for an entity it is tracking.
                if (_FormalCourseId != value) {
                    // Hook order matters to implementations: OnFormalCourseIdChanging runs while
                    // the old key is still in the field, and OnFormalCourseIdChanged runs after
                    // the new one is stored and reported.
                    OnFormalCourseIdChanging(value);
                    ReportPropertyChanging("FormalCourseId");
                    _FormalCourseId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("FormalCourseId");
                    OnFormalCourseIdChanged();
                }
            }
        }
        private global::System.Int32 _FormalCourseId;
        partial void OnFormalCourseIdChanging(global::System.Int32 value);
        partial void OnFormalCourseIdChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 CourseId {
            get {
                return _CourseId;
            }
            set {
                // Stores the Cours key number only. The Cours navigation property further down
                // goes through FK_FormalCourses_Courses, and this setter does not touch it.
                OnCourseIdChanging(value);
                ReportPropertyChanging("CourseId");
                // The Int32 overload of SetValidValue applies no range rule, so zero or negative
                // ids are stored as given.
                _CourseId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CourseId");
                OnCourseIdChanged();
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
        public global::System.Int32 CompetencyTypeId {
            get {
                return _CompetencyTypeId;
            }
            set {
                // No equality guard here. Assigning the same type id again still runs both hooks
                // and both Report calls, so an attached entity gets CompetencyTypeId recorded as
                // modified.
                OnCompetencyTypeIdChanging(value);
                ReportPropertyChanging("CompetencyTypeId");
                _CompetencyTypeId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CompetencyTypeId");
                OnCompetencyTypeIdChanged();
            }
        }
        private global::System.Int32 _CompetencyTypeId;
        partial void OnCompetencyTypeIdChanging(global::System.Int32 value);
        partial void OnCompetencyTypeIdChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 CompetencyLevelId {
            get {
                return _CompetencyLevelId;
            }
            set {
                // An exception thrown from an OnCompetencyLevelIdChanging implementation ends the
                // setter before ReportPropertyChanging. Both the field and the tracker are then
                // left untouched, which makes that hook the point where a value can be rejected
                // cleanly.
                OnCompetencyLevelIdChanging(value);
                ReportPropertyChanging("CompetencyLevelId");
                _CompetencyLevelId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CompetencyLevelId");
                OnCompetencyLevelIdChanged();
            }
        }
        private global::System.Int32 _CompetencyLevelId;
        partial void OnCompetencyLevelIdChanging(global::System.Int32 value);
        partial void OnCompetencyLevelIdChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 CompetencyCategoryId {
            get {
                return _CompetencyCategoryId;
            }
            set {
                // Pairs with the CompetencyCategory navigation property on
                // FK_FormalCourses_CompetencyCategories. The number and the reference are written
                // by separate code, so a caller changing one has to keep the other consistent
                // itself.
                OnCompetencyCategoryIdChanging(value);
                ReportPropertyChanging("CompetencyCategoryId");
                _CompetencyCategoryId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CompetencyCategoryId");
                OnCompetencyCategoryIdChanged();
            }
        }
        private global::System.Int32 _CompetencyCategoryId;
        partial void OnCompetencyCategoryIdChanging(global::System.Int32 value);
        partial void OnCompetencyCategoryIdChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 ContinentId {
            get {
                return _ContinentId;
            }
            set {
                // ContinentCount also has a ContinentId, and in both classes the number is stored
                // alone. This class's Continent reference uses its own association,
                // FK_FormalCourses_Continents.
                OnContinentIdChanging(value);
                ReportPropertyChanging("ContinentId");
                _ContinentId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ContinentId");
                OnContinentIdChanged();
            }
        }
        private global::System.Int32 _ContinentId;
        partial void OnContinentIdChanging(global::System.Int32 value);
        partial void OnContinentIdChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 PerformanceContributionId {
            get {
                return _PerformanceContributionId;
            }
            set {
                // The literal passed to both Report calls must equal the property's name in the
                // model, or the tracker cannot find the member. Renaming the property means
                // changing both strings with it.
                OnPerformanceContributionIdChanging(value);
                ReportPropertyChanging("PerformanceContributionId");
                _PerformanceContributionId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PerformanceContributionId");
                OnPerformanceContributionIdChanged();
            }
        }
        private global::System.Int32 _PerformanceContributionId;
        partial void OnPerformanceContributionIdChanging(global::System.Int32 value);
        partial void OnPerformanceContributionIdChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 CompetencyId {
            get {
                return _CompetencyId;
            }
            set {
                // Competency is linked by the scalar set here and separately by
                // FK_FormalCourses_Competencies. Only matching association names tie them
                // together.
                OnCompetencyIdChanging(value);
                ReportPropertyChanging("CompetencyId");
                _CompetencyId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CompetencyId");
                OnCompetencyIdChanged();
            }
        }
        private global::System.Int32 _CompetencyId;
        partial void OnCompetencyIdChanging(global::System.Int32 value);
        partial void OnCompetencyIdChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean OnlineLearning {
            get {
                return _OnlineLearning;
            }
            set {
                // A non-nullable Boolean, so there is no unknown state. A new instance holds false
                // until set, and both true and false take the full unguarded path.
                OnOnlineLearningChanging(value);
                ReportPropertyChanging("OnlineLearning");
                _OnlineLearning = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OnlineLearning");
                OnOnlineLearningChanged();
            }
        }
        private global::System.Boolean _OnlineLearning;
        partial void OnOnlineLearningChanging(global::System.Boolean value);
        partial void OnOnlineLearningChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 SortOrder {
            get {
                return _SortOrder;
            }
            set {
                // Any Int32 is accepted, duplicates and negatives included. Nothing in this class
                // keeps SortOrder unique or contiguous among the FormalCours of one Cours, so ties
                // are left to whoever sorts.
                OnSortOrderChanging(value);
                ReportPropertyChanging("SortOrder");
                _SortOrder = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SortOrder");
                OnSortOrderChanged();
            }
        }
        private global::System.Int32 _SortOrder;
        partial void OnSortOrderChanging(global::System.Int32 value);
        partial void OnSortOrderChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RenmevikModel", "FK_FormalCourses_Competencies", "Competency")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Competency Competency {
            get {
                // Value is the Competency currently held by the FK_FormalCourses_Competencies
                // reference, or null when the reference holds none. This getter reads the
                // reference, not CompetencyId.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Competency>("RenmevikModel.FK_FormalCourses_Competencies", "Competency").Value;
            }
            // Writing Value replaces the related Competency in the manager, and null removes the
            // link. The setter here does not change the CompetencyId scalar.
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Competency>("RenmevikModel.FK_FormalCourses_Competencies", "Competency").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Competency> CompetencyReference {
            get {
                // Returns the EntityReference object itself. Its IsLoaded, Load and EntityKey
                // members let a caller work with the link without having the Competency entity in
                // hand.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Competency>("RenmevikModel.FK_FormalCourses_Competencies", "Competency");
            }
            set {
                // Null is ignored, so the link cannot be cleared through this property. A non-null
                // reference from deserialisation is bound in with InitializeRelatedReference.
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Competency>("RenmevikModel.FK_FormalCourses_Competencies", "Competency", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RenmevikModel", "FK_FormalCourses_CompetencyCategories", "CompetencyCategory")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public CompetencyCategory CompetencyCategory {
            get {
                // The getter, the setter and CompetencyCategoryReference each repeat the exact
                // association and role strings. A rename of the association in the model has to be
                // made in all three places.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompetencyCategory>("RenmevikModel.FK_FormalCourses_CompetencyCategories", "CompetencyCategory").Value;
            }
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompetencyCategory>("RenmevikModel.FK_FormalCourses_CompetencyCategories", "CompetencyCategory").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<CompetencyCategory> CompetencyCategoryReference {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompetencyCategory>("RenmevikModel.FK_FormalCourses_CompetencyCategories", "CompetencyCategory");
            }
            set {
                // Same non-null-only rule as the other Reference setters.
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CompetencyCategory>("RenmevikModel.FK_FormalCourses_CompetencyCategories", "CompetencyCategory", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RenmevikModel", "FK_FormalCourses_CompetencyLevels", "CompetencyLevel")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public CompetencyLevel CompetencyLevel {
            get {
                // Marked XmlIgnore and SoapIgnore yet also DataMember: XmlSerializer and SOAP
                // formatting skip this entity, while DataContractSerializer includes it.
                // IsReference=true on the class lets shared or cyclic objects, such as a Cours and
                // its FormalCourses, serialise as references rather than be written again.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompetencyLevel>("RenmevikModel.FK_FormalCourses_CompetencyLevels", "CompetencyLevel").Value;
            }
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompetencyLevel>("RenmevikModel.FK_FormalCourses_CompetencyLevels", "CompetencyLevel").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<CompetencyLevel> CompetencyLevelReference {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompetencyLevel>("RenmevikModel.FK_FormalCourses_CompetencyLevels", "CompetencyLevel");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CompetencyLevel>("RenmevikModel.FK_FormalCourses_CompetencyLevels", "CompetencyLevel", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RenmevikModel", "FK_FormalCourses_CompetencyTypes", "CompetencyType")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public CompetencyType CompetencyType {
            get {
                // The getter and the setter both call GetRelatedReference afresh instead of
                // caching the result. The RelationshipManager owns the reference, so this class
                // keeps no navigation state of its own.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompetencyType>("RenmevikModel.FK_FormalCourses_CompetencyTypes", "CompetencyType").Value;
            }
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompetencyType>("RenmevikModel.FK_FormalCourses_CompetencyTypes", "CompetencyType").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<CompetencyType> CompetencyTypeReference {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompetencyType>("RenmevikModel.FK_FormalCourses_CompetencyTypes", "CompetencyType");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CompetencyType>("RenmevikModel.FK_FormalCourses_CompetencyTypes", "CompetencyType", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RenmevikModel", "FK_FormalCourses_Continents", "Continent")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Continent Continent {
            get {
                // Uses FK_FormalCourses_Continents, not the FK_ContinentCounts_Continents
                // association that ContinentCount uses, so the two kinds of rows link to a
                // Continent independently.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Continent>("RenmevikModel.FK_FormalCourses_Continents", "Continent").Value;
            }
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Continent>("RenmevikModel.FK_FormalCourses_Continents", "Continent").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Continent> ContinentReference {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Continent>("RenmevikModel.FK_FormalCourses_Continents", "Continent");
            }
            set {
                // Skipping null keeps the reference the manager already holds. The link is removed
                // by assigning null to Continent, not to ContinentReference.
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Continent>("RenmevikModel.FK_FormalCourses_Continents", "Continent", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RenmevikModel", "FK_FormalCourses_Courses", "Cours")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Cours Cours {
            get {
                // This is the single-valued end of FK_FormalCourses_Courses. Setting it moves this
                // FormalCours into the new Cours's FormalCourses collection and out of the old
                // one, through the manager keeping both ends in step.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Cours>("RenmevikModel.FK_FormalCourses_Courses", "Cours").Value;
            }
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Cours>("RenmevikModel.FK_FormalCourses_Courses", "Cours").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Cours> CoursReference {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Cours>("RenmevikModel.FK_FormalCourses_Courses", "Cours");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Cours>("RenmevikModel.FK_FormalCourses_Courses", "Cours", value);
                }
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RenmevikModel", "FK_FormalCourses_PerformanceContributions", "PerformanceContribution")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public PerformanceContribution PerformanceContribution {
            get {
                // On an entity fetched without this reference loaded, and without the context
                // loading it on access, Value is null even when PerformanceContributionId holds a
                // number. Check PerformanceContributionReference.IsLoaded, or call Load, before
                // relying on it.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PerformanceContribution>("RenmevikModel.FK_FormalCourses_PerformanceContributions", "PerformanceContribution").Value;
            }
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PerformanceContribution>("RenmevikModel.FK_FormalCourses_PerformanceContributions", "PerformanceContribution").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<PerformanceContribution> PerformanceContributionReference {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PerformanceContribution>("RenmevikModel.FK_FormalCourses_PerformanceContributions", "PerformanceContribution");
            }
            set {
                // As with every Reference setter in the class, only a non-null EntityReference
                // reaches InitializeRelatedReference. Deserialised data can therefore restore the
                // link, while null leaves it as it was.
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<PerformanceContribution>("RenmevikModel.FK_FormalCourses_PerformanceContributions", "PerformanceContribution", value);
                }
            }
        }
    }
    
    #endregion
    
}
