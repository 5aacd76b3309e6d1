using System;
using System.ComponentModel;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;


namespace QuaraDor.Business
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    /// <KeyProperties>
    /// UserId
    /// </KeyProperties>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="RenmevikModel", Name="User")]
    [Serializable()]
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class User : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new User object.
        /// </summary>
        /// <param name="userId">Initial value of the UserId property.</param>
        /// <param name="logOnId">Initial value of the LogOnId property.</param>
        /// <param name="passwordHash">Initial value of the PasswordHash property.</param>
        /// <param name="passwordSalt">Initial value of the PasswordSalt property.</param>
        public static User CreateUser(global::System.Int32 userId, global::System.String logOnId, global::System.String passwordHash, global::System.String passwordSalt)
        {
            // The factory fills only the non-nullable members; everything else keeps its default.
            // The caller supplies the key, so a UserId that is already tracked will clash when the
            // object is attached or added.
            User user = new User();
            user.UserId = userId;
            user.LogOnId = logOnId;
            // The hash and salt are stored as given; nothing in this type computes or checks them.
            user.PasswordHash = passwordHash;
            user.PasswordSalt = passwordSalt;
            return user;
        }
        #endregion
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 UserId
        {
            get
            {
                return _UserId;
            }
            set
            {
                // The equality check keeps re-assigning an identical key from reaching
                // ReportPropertyChanging. Without it, a tracked entity would fail on a harmless
                // write of its own key.
                if (_UserId != value)
                {
                    // ReportPropertyChanging must come before the field is assigned, so the state
                    // manager can capture the original value. ReportPropertyChanged then marks the
                    // property modified; swapping the order would lose the old value.
                    ReportPropertyChanging("UserId");
                    // Key properties raise change notifications only when the value really
                    // differs, because the context refuses a changed key on a tracked entity.
                    // Writing the same key again is therefore a no-op, while writing a different
                    // one to an attached User throws.
                    _UserId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("UserId");
                }
            }
        }
        private global::System.Int32 _UserId;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String LogOnId
        {
            get
            {
                return _LogOnId;
            }
            set
            {
                ReportPropertyChanging("LogOnId");
                // The false argument makes a null log-on id throw instead of being stored. The
                // column is non-nullable, so a User can never hold a null LogOnId, and an empty
                // string still passes.
                _LogOnId = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("LogOnId");
            }
        }
        private global::System.String _LogOnId;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String PasswordHash
        {
            get
            {
                return _PasswordHash;
            }
            set
            {
                ReportPropertyChanging("PasswordHash");
                // A null hash is rejected here the same way. Hash and salt are separate non-null
                // columns, so replacing one without the other leaves a User whose password can no
                // longer be checked.
                _PasswordHash = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("PasswordHash");
            }
        }
        private global::System.String _PasswordHash;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String PasswordSalt
        {
            get
            {
                return _PasswordSalt;
            }
            set
            {
                ReportPropertyChanging("PasswordSalt");
                // A null salt throws, the same as a null hash. Set it in the same change as
                // PasswordHash so both are saved together.
                _PasswordSalt = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("PasswordSalt");
            }
        }
        private global::System.String _PasswordSalt;
    
        #endregion
        #region Navigation Properties
        #endregion
    
    }
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    /// <KeyProperties>
    /// UserGuideId
    /// </KeyProperties>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="RenmevikModel", Name="UserGuide")]
    [Serializable()]
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class UserGuide : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new UserGuide object.
        /// </summary>
        /// <param name="userGuideId">Initial value of the UserGuideId property.</param>
        /// <param name="usageDate">Initial value of the UsageDate property.</param>
        public static UserGuide CreateUserGuide(global::System.Int32 userGuideId, global::System.DateTime usageDate)
        {
            // The factory sets only the key and UsageDate, so the UserGuideCounts collection
            // starts empty. A guide with no count rows records no filters at all.
            UserGuide userGuide = new UserGuide();
            userGuide.UserGuideId = userGuideId;
            userGuide.UsageDate = usageDate;
            return userGuide;
        }
        #endregion
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 UserGuideId
        {
            get
            {
                return _UserGuideId;
            }
            set
            {
                if (_UserGuideId != value)
                {
                    ReportPropertyChanging("UserGuideId");
                    _UserGuideId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("UserGuideId");
                }
            }
        }
        private global::System.Int32 _UserGuideId;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime UsageDate
        {
            get
            {
                return _UsageDate;
            }
            set
            {
                ReportPropertyChanging("UsageDate");
                // DateTime is a value type, so it can never be null here. An unset UsageDate stays
                // DateTime.MinValue, and the store may reject that.
                _UsageDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UsageDate");
            }
        }
        private global::System.DateTime _UsageDate;
    
        #endregion
        #region Navigation Properties
    
        [SoapIgnore()]
        [XmlIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationProperty("RenmevikModel", "FK_UserGuideCounts_UserGuides", "UserGuideCount")]
        public EntityCollection<UserGuideCount> UserGuideCounts
        {
            get
            {
                // The collection is resolved through the relationship manager on every get, so it
                // always reflects the same tracked relationship. It is not a stored field.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<UserGuideCount>("RenmevikModel.FK_UserGuideCounts_UserGuides", "UserGuideCount");
            }
            set
            {
                // A null assignment is silently ignored, leaving the existing related collection
                // in place. To clear the counts, remove items from the collection rather than
                // assigning null.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<UserGuideCount>("RenmevikModel.FK_UserGuideCounts_UserGuides", "UserGuideCount", value);
                }
            }
        }

        #endregion
    
    }
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    /// <KeyProperties>
    /// UserGuideCountId
    /// </KeyProperties>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="RenmevikModel", Name="UserGuideCount")]
    [Serializable()]
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class UserGuideCount : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new UserGuideCount object.
        /// </summary>
        /// <param name="userGuideCountId">Initial value of the UserGuideCountId property.</param>
        /// <param name="courseTypeId">Initial value of the CourseTypeId property.</param>
        /// <param name="onlineLearning">Initial value of the OnlineLearning property.</param>
        /// <param name="userGuideId">Initial value of the UserGuideId property.</param>
        public static UserGuideCount CreateUserGuideCount(global::System.Int64 userGuideCountId, global::System.Int32 courseTypeId, global::System.Boolean onlineLearning, global::System.Int32 userGuideId)
        {
            // Only CourseTypeId, OnlineLearning and UserGuideId are required on a count row. Every
            // other filter id stays null, so the row carries no link for those filters.
            UserGuideCount userGuideCount = new UserGuideCount();
            userGuideCount.UserGuideCountId = userGuideCountId;
            userGuideCount.CourseTypeId = courseTypeId;
            userGuideCount.OnlineLearning = onlineLearning;
            // UserGuideId must name the guide this row belongs to. It is the foreign key behind
            // the UserGuide reference below, so the two should agree.
            userGuideCount.UserGuideId = userGuideId;
            return userGuideCount;
        }
        #endregion
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 UserGuideCountId
        {
            get
            {
                return _UserGuideCountId;
            }
            set
            {
                if (_UserGuideCountId != value)
                {
                    ReportPropertyChanging("UserGuideCountId");
                    // The key is Int64 here, unlike the Int32 guide key, so the factory and
                    // callers must pass a long.
                    _UserGuideCountId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("UserGuideCountId");
                }
            }
        }
        private global::System.Int64 _UserGuideCountId;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> CompetencyTypeId
        {
            get
            {
                return _CompetencyTypeId;
            }
            set
            {
                ReportPropertyChanging("CompetencyTypeId");
                // For Nullable values, SetValidValue accepts null, because the column is declared
                // IsNullable=true.
                _CompetencyTypeId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CompetencyTypeId");
            }
        }
        private Nullable<global::System.Int32> _CompetencyTypeId;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> CompetencyLevelId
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
        private Nullable<global::System.Int32> _CompetencyLevelId;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> CompetencyCategoryId
        {
            get
            {
                return _CompetencyCategoryId;
            }
            set
            {
                ReportPropertyChanging("CompetencyCategoryId");
                _CompetencyCategoryId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CompetencyCategoryId");
            }
        }
        private Nullable<global::System.Int32> _CompetencyCategoryId;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> ContinentId
        {
            get
            {
                return _ContinentId;
            }
            set
            {
                ReportPropertyChanging("ContinentId");
                _ContinentId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ContinentId");
            }
        }
        private Nullable<global::System.Int32> _ContinentId;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> PerformanceContributionId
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
        private Nullable<global::System.Int32> _PerformanceContributionId;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> CompetencyId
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
        private Nullable<global::System.Int32> _CompetencyId;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 CourseTypeId
        {
            get
            {
                return _CourseTypeId;
            }
            set
            {
                ReportPropertyChanging("CourseTypeId");
                _CourseTypeId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CourseTypeId");
            }
        }
        private global::System.Int32 _CourseTypeId;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean OnlineLearning
        {
            get
            {
                return _OnlineLearning;
            }
            set
            {
                ReportPropertyChanging("OnlineLearning");
                _OnlineLearning = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OnlineLearning");
            }
        }
        private global::System.Boolean _OnlineLearning;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> InformalCourseHeaderId
        {
            get
            {
                return _InformalCourseHeaderId;
            }
            set
            {
                ReportPropertyChanging("InformalCourseHeaderId");
                _InformalCourseHeaderId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("InformalCourseHeaderId");
            }
        }
        private Nullable<global::System.Int32> _InformalCourseHeaderId;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 UserGuideId
        {
            get
            {
                return _UserGuideId;
            }
            set
            {
                ReportPropertyChanging("UserGuideId");
                _UserGuideId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UserGuideId");
            }
        }
        private global::System.Int32 _UserGuideId;

        #endregion
        #region Navigation Properties
    
        [SoapIgnore()]
        [XmlIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationProperty("RenmevikModel", "FK_UserGuideCounts_Competencies", "Competency")]
        public Competency Competency
        {
            get
            {
                // Reading Value does not load anything by itself. The result is null unless the
                // related entity is already tracked or the reference has been loaded, even when
                // CompetencyId has a value.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Competency>("RenmevikModel.FK_UserGuideCounts_Competencies", "Competency").Value;
            }
            // Assigning a Competency here changes the relationship, not the CompetencyId scalar
            // directly. Assigning null clears the link.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Competency>("RenmevikModel.FK_UserGuideCounts_Competencies", "Competency").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Competency> CompetencyReference
        {
            get
            {
                // Use the reference object to call Load or to test IsLoaded before reading
                // Competency.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Competency>("RenmevikModel.FK_UserGuideCounts_Competencies", "Competency");
            }
            set
            {
                // As with the collection setter, a null reference object is ignored, so the
                // existing reference stays in place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Competency>("RenmevikModel.FK_UserGuideCounts_Competencies", "Competency", value);
                }
            }
        }
    
        [SoapIgnore()]
        [XmlIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationProperty("RenmevikModel", "FK_UserGuideCounts_CompetencyCategories", "CompetencyCategory")]
        public CompetencyCategory CompetencyCategory
        {
            get
            {
                // This is null until the CompetencyCategory reference is loaded or attached,
                // whatever CompetencyCategoryId holds.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompetencyCategory>("RenmevikModel.FK_UserGuideCounts_CompetencyCategories", "CompetencyCategory").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompetencyCategory>("RenmevikModel.FK_UserGuideCounts_CompetencyCategories", "CompetencyCategory").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<CompetencyCategory> CompetencyCategoryReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompetencyCategory>("RenmevikModel.FK_UserGuideCounts_CompetencyCategories", "CompetencyCategory");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CompetencyCategory>("RenmevikModel.FK_UserGuideCounts_CompetencyCategories", "CompetencyCategory", value);
                }
            }
        }
    
        [SoapIgnore()]
        [XmlIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationProperty("RenmevikModel", "FK_UserGuideCounts_CompetencyLevels", "CompetencyLevel")]
        public CompetencyLevel CompetencyLevel
        {
            get
            {
                // This is null until the CompetencyLevel reference is loaded or attached.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompetencyLevel>("RenmevikModel.FK_UserGuideCounts_CompetencyLevels", "CompetencyLevel").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompetencyLevel>("RenmevikModel.FK_UserGuideCounts_CompetencyLevels", "CompetencyLevel").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<CompetencyLevel> CompetencyLevelReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompetencyLevel>("RenmevikModel.FK_UserGuideCounts_CompetencyLevels", "CompetencyLevel");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CompetencyLevel>("RenmevikModel.FK_UserGuideCounts_CompetencyLevels", "CompetencyLevel", value);
                }
            }
        }
    
        [SoapIgnore()]
        [XmlIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationProperty("RenmevikModel", "FK_UserGuideCounts_CompetencyTypes", "CompetencyType")]
        public CompetencyType CompetencyType
        {
            get
            {
                // This is null until the CompetencyType reference is loaded or attached.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompetencyType>("RenmevikModel.FK_UserGuideCounts_CompetencyTypes", "CompetencyType").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompetencyType>("RenmevikModel.FK_UserGuideCounts_CompetencyTypes", "CompetencyType").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<CompetencyType> CompetencyTypeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CompetencyType>("RenmevikModel.FK_UserGuideCounts_CompetencyTypes", "CompetencyType");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CompetencyType>("RenmevikModel.FK_UserGuideCounts_CompetencyTypes", "CompetencyType", value);
                }
            }
        }
    
        [SoapIgnore()]
        [XmlIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationProperty("RenmevikModel", "FK_UserGuideCounts_Continents", "Continent")]
        public Continent Continent
        {
            get
            {
                // This is null until the Continent reference is loaded or attached.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Continent>("RenmevikModel.FK_UserGuideCounts_Continents", "Continent").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Continent>("RenmevikModel.FK_UserGuideCounts_Continents", "Continent").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Continent> ContinentReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Continent>("RenmevikModel.FK_UserGuideCounts_Continents", "Continent");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Continent>("RenmevikModel.FK_UserGuideCounts_Continents", "Continent", value);
                }
            }
        }
    
        [SoapIgnore()]
        [XmlIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationProperty("RenmevikModel", "FK_UserGuideCounts_CourseTypes", "CourseType")]
        public CourseType CourseType
        {
            get
            {
                // CourseTypeId is required, but this property can still return null when the
                // CourseType entity has not been loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CourseType>("RenmevikModel.FK_UserGuideCounts_CourseTypes", "CourseType").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CourseType>("RenmevikModel.FK_UserGuideCounts_CourseTypes", "CourseType").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<CourseType> CourseTypeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<CourseType>("RenmevikModel.FK_UserGuideCounts_CourseTypes", "CourseType");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<CourseType>("RenmevikModel.FK_UserGuideCounts_CourseTypes", "CourseType", value);
                }
            }
        }
    
        [SoapIgnore()]
        [XmlIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationProperty("RenmevikModel", "FK_UserGuideCounts_InformalCourseHeaders", "InformalCourseHeader")]
        public InformalCourseHeader InformalCourseHeader
        {
            get
            {
                // This is null both when there is no header and when the header has not been
                // loaded, so check InformalCourseHeaderId to tell the two apart.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<InformalCourseHeader>("RenmevikModel.FK_UserGuideCounts_InformalCourseHeaders", "InformalCourseHeader").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<InformalCourseHeader>("RenmevikModel.FK_UserGuideCounts_InformalCourseHeaders", "InformalCourseHeader").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<InformalCourseHeader> InformalCourseHeaderReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<InformalCourseHeader>("RenmevikModel.FK_UserGuideCounts_InformalCourseHeaders", "InformalCourseHeader");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<InformalCourseHeader>("RenmevikModel.FK_UserGuideCounts_InformalCourseHeaders", "InformalCourseHeader", value);
                }
            }
        }
    
        [SoapIgnore()]
        [XmlIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationProperty("RenmevikModel", "FK_UserGuideCounts_PerformanceContributions", "PerformanceContribution")]
        public PerformanceContribution PerformanceContribution
        {
            get
            {
                // This is null until the PerformanceContribution reference is loaded or attached.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PerformanceContribution>("RenmevikModel.FK_UserGuideCounts_PerformanceContributions", "PerformanceContribution").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PerformanceContribution>("RenmevikModel.FK_UserGuideCounts_PerformanceContributions", "PerformanceContribution").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<PerformanceContribution> PerformanceContributionReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PerformanceContribution>("RenmevikModel.FK_UserGuideCounts_PerformanceContributions", "PerformanceContribution");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<PerformanceContribution>("RenmevikModel.FK_UserGuideCounts_PerformanceContributions", "PerformanceContribution", value);
                }
            }
        }
    
        [SoapIgnore()]
        [XmlIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationProperty("RenmevikModel", "FK_UserGuideCounts_UserGuides", "UserGuide")]
        public UserGuide UserGuide
        {
            get
            {
                // This is the many-to-one side of FK_UserGuideCounts_UserGuides, the inverse of
                // UserGuide.UserGuideCounts. Setting it moves the row to another guide's
                // collection.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UserGuide>("RenmevikModel.FK_UserGuideCounts_UserGuides", "UserGuide").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UserGuide>("RenmevikModel.FK_UserGuideCounts_UserGuides", "UserGuide").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<UserGuide> UserGuideReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<UserGuide>("RenmevikModel.FK_UserGuideCounts_UserGuides", "UserGuide");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<UserGuide>("RenmevikModel.FK_UserGuideCounts_UserGuides", "UserGuide", value);
                }
            }
        }

        #endregion
    
    }
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    /// <KeyProperties>
    /// UserLogOnId
    /// </KeyProperties>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="RenmevikModel", Name="UserLogOn")]
    [Serializable()]
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class UserLogOn : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new UserLogOn object.
        /// </summary>
        /// <param name="userLogOnId">Initial value of the UserLogOnId property.</param>
        /// <param name="userId">Initial value of the UserId property.</param>
        /// <param name="usageDate">Initial value of the UsageDate property.</param>
        public static UserLogOn CreateUserLogOn(global::System.Int64 userLogOnId, global::System.String userId, global::System.DateTime usageDate)
        {
            // The factory sets the key, the user id string and the time; there are no optional
            // members.
            UserLogOn userLogOn = new UserLogOn();
            userLogOn.UserLogOnId = userLogOnId;
            // UserId on a log-on row is a string, while User.UserId is an Int32. No association
            // links the two in this model, so any lookup between them must convert the value
            // explicitly.
            userLogOn.UserId = userId;
            userLogOn.UsageDate = usageDate;
            return userLogOn;
        }
        #endregion
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 UserLogOnId
        {
            get
            {
                return _UserLogOnId;
            }
            set
            {
                if (_UserLogOnId != value)
                {
                    ReportPropertyChanging("UserLogOnId");
                    // The Int64 key follows the same equal-value guard as the other keys.
                    _UserLogOnId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("UserLogOnId");
                }
            }
        }
        private global::System.Int64 _UserLogOnId;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String UserId
        {
            get
            {
                return _UserId;
            }
            set
            {
                ReportPropertyChanging("UserId");
                // A null user id throws here because the column is non-nullable; an empty string
                // is still accepted.
                _UserId = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("UserId");
            }
        }
        private global::System.String _UserId;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime UsageDate
        {
            get
            {
                return _UsageDate;
            }
            set
            {
                ReportPropertyChanging("UsageDate");
                // An unset UsageDate stays DateTime.MinValue, because the value type has no null
                // to fall back on.
                _UsageDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UsageDate");
            }
        }
        private global::System.DateTime _UsageDate;
    
        #endregion
        #region Navigation Properties
        #endregion
    
    }

    #endregion
    
}
