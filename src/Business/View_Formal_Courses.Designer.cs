namespace QuaraDor.Business
{
    #region Contexts
    using System;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="RenmevikModel", Name="View_Formal_Courses")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class View_Formal_Courses : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new View_Formal_Courses object.
        /// </summary>
        /// <param name="formalCourseId">Initial value of the FormalCourseId property.</param>
        /// <param name="courseId">Initial value of the CourseId property.</param>
        /// <param name="competencyTypeId">Initial value of the CompetencyTypeId property.</param>
        /// <param name="competencyLevelId">Initial value of the CompetencyLevelId property.</param>
        /// <param name="competencyCategoryId">Initial value of the CompetencyCategoryId property.</param>
        /// <param name="continentId">Initial value of the ContinentId property.</param>
        /// <param name="performanceContributionId">Initial value of the PerformanceContributionId property.</param>
        /// <param name="competencyId">Initial value of the CompetencyId property.</param>
        /// <param name="courseName">Initial value of the CourseName property.</param>
        /// <param name="competencyLevelName">Initial value of the CompetencyLevelName property.</param>
        /// <param name="performanceContributionName">Initial value of the PerformanceContributionName property.</param>
        /// <param name="performanceContributionEnabled">Initial value of the PerformanceContributionEnabled property.</param>
        /// <param name="competencyCategoryName">Initial value of the CompetencyCategoryName property.</param>
        /// <param name="competencyCategoryEnabled">Initial value of the CompetencyCategoryEnabled property.</param>
        /// <param name="competencyTypeName">Initial value of the CompetencyTypeName property.</param>
        /// <param name="competencyTypeEnabled">Initial value of the CompetencyTypeEnabled property.</param>
        /// <param name="competency">Initial value of the Competency property.</param>
        /// <param name="continentName">Initial value of the ContinentName property.</param>
        /// <param name="continentEnabled">Initial value of the ContinentEnabled property.</param>
        /// <param name="competencyLevelEnabled">Initial value of the CompetencyLevelEnabled property.</param>
        /// <param name="competencyTypeSortOrder">Initial value of the CompetencyTypeSortOrder property.</param>
        /// <param name="competencyLevelSortOrder">Initial value of the CompetencyLevelSortOrder property.</param>
        /// <param name="competencyCategorySortOrder">Initial value of the CompetencyCategorySortOrder property.</param>
        /// <param name="continentSortOrder">Initial value of the ContinentSortOrder property.</param>
        /// <param name="onlineLearning">Initial value of the OnlineLearning property.</param>
        /// <param name="sortOrder">Initial value of the SortOrder property.</param>
        public static View_Formal_Courses CreateView_Formal_Courses(global::System.Int32 formalCourseId, global::System.Int32 courseId, global::System.Int32 competencyTypeId, global::System.Int32 competencyLevelId, global::System.Int32 competencyCategoryId, global::System.Int32 continentId, global::System.Int32 performanceContributionId, global::System.Int32 competencyId, global::System.String courseName, global::System.String competencyLevelName, global::System.String performanceContributionName, global::System.Boolean performanceContributionEnabled, global::System.String competencyCategoryName, global::System.Boolean competencyCategoryEnabled, global::System.String competencyTypeName, global::System.Boolean competencyTypeEnabled, global::System.String competency, global::System.String continentName, global::System.Boolean continentEnabled, global::System.Boolean competencyLevelEnabled, global::System.Int32 competencyTypeSortOrder, global::System.Int32 competencyLevelSortOrder, global::System.Int32 competencyCategorySortOrder, global::System.Int32 continentSortOrder, global::System.Boolean onlineLearning, global::System.Int32 sortOrder)
        {
            View_Formal_Courses view_Formal_Courses = new View_Formal_Courses();
            view_Formal_Courses.FormalCourseId = formalCourseId;
            view_Formal_Courses.CourseId = courseId;
            view_Formal_Courses.CompetencyTypeId = competencyTypeId;
            view_Formal_Courses.CompetencyLevelId = competencyLevelId;
            view_Formal_Courses.CompetencyCategoryId = competencyCategoryId;
            view_Formal_Courses.ContinentId = continentId;
            view_Formal_Courses.PerformanceContributionId = performanceContributionId;
            view_Formal_Courses.CompetencyId = competencyId;
            view_Formal_Courses.CourseName = courseName;
            view_Formal_Courses.CompetencyLevelName = competencyLevelName;
            view_Formal_Courses.PerformanceContributionName = performanceContributionName;
            view_Formal_Courses.PerformanceContributionEnabled = performanceContributionEnabled;
            view_Formal_Courses.CompetencyCategoryName = competencyCategoryName;
            view_Formal_Courses.CompetencyCategoryEnabled = competencyCategoryEnabled;
            view_Formal_Courses.CompetencyTypeName = competencyTypeName;
            view_Formal_Courses.CompetencyTypeEnabled = competencyTypeEnabled;
            view_Formal_Courses.Competency = competency;
            view_Formal_Courses.ContinentName = continentName;
            view_Formal_Courses.ContinentEnabled = continentEnabled;
            view_Formal_Courses.CompetencyLevelEnabled = competencyLevelEnabled;
            view_Formal_Courses.CompetencyTypeSortOrder = competencyTypeSortOrder;
            view_Formal_Courses.CompetencyLevelSortOrder = competencyLevelSortOrder;
            view_Formal_Courses.CompetencyCategorySortOrder = competencyCategorySortOrder;
            view_Formal_Courses.ContinentSortOrder = continentSortOrder;
            view_Formal_Courses.OnlineLearning = onlineLearning;
            view_Formal_Courses.SortOrder = sortOrder;
            return view_Formal_Courses;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 FormalCourseId
        {
            get
            {
                return _FormalCourseId;
            }
            set
            {
                if (_FormalCourseId != value)
                {
                    OnFormalCourseIdChanging(value);
                    ReportPropertyChanging("FormalCourseId");
                    _FormalCourseId = StructuralObject.SetValidValue(value);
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 CourseId
        {
            get
            {
                return _CourseId;
            }
            set
            {
                if (_CourseId != value)
                {
                    OnCourseIdChanging(value);
                    ReportPropertyChanging("CourseId");
                    _CourseId = StructuralObject.SetValidValue(value);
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 CompetencyTypeId
        {
            get
            {
                return _CompetencyTypeId;
            }
            set
            {
                if (_CompetencyTypeId != value)
                {
                    OnCompetencyTypeIdChanging(value);
                    ReportPropertyChanging("CompetencyTypeId");
                    _CompetencyTypeId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CompetencyTypeId");
                    OnCompetencyTypeIdChanged();
                }
            }
        }
        private global::System.Int32 _CompetencyTypeId;
        partial void OnCompetencyTypeIdChanging(global::System.Int32 value);
        partial void OnCompetencyTypeIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 CompetencyLevelId
        {
            get
            {
                return _CompetencyLevelId;
            }
            set
            {
                if (_CompetencyLevelId != value)
                {
                    OnCompetencyLevelIdChanging(value);
                    ReportPropertyChanging("CompetencyLevelId");
                    _CompetencyLevelId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CompetencyLevelId");
                    OnCompetencyLevelIdChanged();
                }
            }
        }
        private global::System.Int32 _CompetencyLevelId;
        partial void OnCompetencyLevelIdChanging(global::System.Int32 value);
        partial void OnCompetencyLevelIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 CompetencyCategoryId
        {
            get
            {
                return _CompetencyCategoryId;
            }
            set
            {
                if (_CompetencyCategoryId != value)
                {
                    OnCompetencyCategoryIdChanging(value);
                    ReportPropertyChanging("CompetencyCategoryId");
                    _CompetencyCategoryId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CompetencyCategoryId");
                    OnCompetencyCategoryIdChanged();
                }
            }
        }
        private global::System.Int32 _CompetencyCategoryId;
        partial void OnCompetencyCategoryIdChanging(global::System.Int32 value);
        partial void OnCompetencyCategoryIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ContinentId
        {
            get
            {
                return _ContinentId;
            }
            set
            {
                if (_ContinentId != value)
                {
                    OnContinentIdChanging(value);
                    ReportPropertyChanging("ContinentId");
                    _ContinentId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ContinentId");
                    OnContinentIdChanged();
                }
            }
        }
        private global::System.Int32 _ContinentId;
        partial void OnContinentIdChanging(global::System.Int32 value);
        partial void OnContinentIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 PerformanceContributionId
        {
            get
            {
                return _PerformanceContributionId;
            }
            set
            {
                if (_PerformanceContributionId != value)
                {
                    OnPerformanceContributionIdChanging(value);
                    ReportPropertyChanging("PerformanceContributionId");
                    _PerformanceContributionId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("PerformanceContributionId");
                    OnPerformanceContributionIdChanged();
                }
            }
        }
        private global::System.Int32 _PerformanceContributionId;
        partial void OnPerformanceContributionIdChanging(global::System.Int32 value);
        partial void OnPerformanceContributionIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 CompetencyId
        {
            get
            {
                return _CompetencyId;
            }
            set
            {
                if (_CompetencyId != value)
                {
                    OnCompetencyIdChanging(value);
                    ReportPropertyChanging("CompetencyId");
                    _CompetencyId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CompetencyId");
                    OnCompetencyIdChanged();
                }
            }
        }
        private global::System.Int32 _CompetencyId;
        partial void OnCompetencyIdChanging(global::System.Int32 value);
        partial void OnCompetencyIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String CourseName
        {
            get
            {
                return _CourseName;
            }
            set
            {
                if (_CourseName != value)
                {
                    OnCourseNameChanging(value);
                    ReportPropertyChanging("CourseName");
                    _CourseName = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("CourseName");
                    OnCourseNameChanged();
                }
            }
        }
        private global::System.String _CourseName;
        partial void OnCourseNameChanging(global::System.String value);
        partial void OnCourseNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String CompetencyLevelName
        {
            get
            {
                return _CompetencyLevelName;
            }
            set
            {
                if (_CompetencyLevelName != value)
                {
                    OnCompetencyLevelNameChanging(value);
                    ReportPropertyChanging("CompetencyLevelName");
                    _CompetencyLevelName = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("CompetencyLevelName");
                    OnCompetencyLevelNameChanged();
                }
            }
        }
        private global::System.String _CompetencyLevelName;
        partial void OnCompetencyLevelNameChanging(global::System.String value);
        partial void OnCompetencyLevelNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String PerformanceContributionName
        {
            get
            {
                return _PerformanceContributionName;
            }
            set
            {
                if (_PerformanceContributionName != value)
                {
                    OnPerformanceContributionNameChanging(value);
                    ReportPropertyChanging("PerformanceContributionName");
                    _PerformanceContributionName = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("PerformanceContributionName");
                    OnPerformanceContributionNameChanged();
                }
            }
        }
        private global::System.String _PerformanceContributionName;
        partial void OnPerformanceContributionNameChanging(global::System.String value);
        partial void OnPerformanceContributionNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean PerformanceContributionEnabled
        {
            get
            {
                return _PerformanceContributionEnabled;
            }
            set
            {
                if (_PerformanceContributionEnabled != value)
                {
                    OnPerformanceContributionEnabledChanging(value);
                    ReportPropertyChanging("PerformanceContributionEnabled");
                    _PerformanceContributionEnabled = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("PerformanceContributionEnabled");
                    OnPerformanceContributionEnabledChanged();
                }
            }
        }
        private global::System.Boolean _PerformanceContributionEnabled;
        partial void OnPerformanceContributionEnabledChanging(global::System.Boolean value);
        partial void OnPerformanceContributionEnabledChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String CompetencyCategoryName
        {
            get
            {
                return _CompetencyCategoryName;
            }
            set
            {
                if (_CompetencyCategoryName != value)
                {
                    OnCompetencyCategoryNameChanging(value);
                    ReportPropertyChanging("CompetencyCategoryName");
                    _CompetencyCategoryName = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("CompetencyCategoryName");
                    OnCompetencyCategoryNameChanged();
                }
            }
        }
        private global::System.String _CompetencyCategoryName;
        partial void OnCompetencyCategoryNameChanging(global::System.String value);
        partial void OnCompetencyCategoryNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean CompetencyCategoryEnabled
        {
            get
            {
                return _CompetencyCategoryEnabled;
            }
            set
            {
                if (_CompetencyCategoryEnabled != value)
                {
                    OnCompetencyCategoryEnabledChanging(value);
                    ReportPropertyChanging("CompetencyCategoryEnabled");
                    _CompetencyCategoryEnabled = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CompetencyCategoryEnabled");
                    OnCompetencyCategoryEnabledChanged();
                }
            }
        }
        private global::System.Boolean _CompetencyCategoryEnabled;
        partial void OnCompetencyCategoryEnabledChanging(global::System.Boolean value);
        partial void OnCompetencyCategoryEnabledChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String CompetencyTypeName
        {
            get
            {
                return _CompetencyTypeName;
            }
            set
            {
                if (_CompetencyTypeName != value)
                {
                    OnCompetencyTypeNameChanging(value);
                    ReportPropertyChanging("CompetencyTypeName");
                    _CompetencyTypeName = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("CompetencyTypeName");
                    OnCompetencyTypeNameChanged();
                }
            }
        }
        private global::System.String _CompetencyTypeName;
        partial void OnCompetencyTypeNameChanging(global::System.String value);
        partial void OnCompetencyTypeNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean CompetencyTypeEnabled
        {
            get
            {
                return _CompetencyTypeEnabled;
            }
            set
            {
                if (_CompetencyTypeEnabled != value)
                {
                    OnCompetencyTypeEnabledChanging(value);
                    ReportPropertyChanging("CompetencyTypeEnabled");
                    _CompetencyTypeEnabled = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CompetencyTypeEnabled");
                    OnCompetencyTypeEnabledChanged();
                }
            }
        }
        private global::System.Boolean _CompetencyTypeEnabled;
        partial void OnCompetencyTypeEnabledChanging(global::System.Boolean value);
        partial void OnCompetencyTypeEnabledChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Competency
        {
            get
            {
                return _Competency;
            }
            set
            {
                if (_Competency != value)
                {
                    OnCompetencyChanging(value);
                    ReportPropertyChanging("Competency");
                    _Competency = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("Competency");
                    OnCompetencyChanged();
                }
            }
        }
        private global::System.String _Competency;
        partial void OnCompetencyChanging(global::System.String value);
        partial void OnCompetencyChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String ContinentName
        {
            get
            {
                return _ContinentName;
            }
            set
            {
                if (_ContinentName != value)
                {
                    OnContinentNameChanging(value);
                    ReportPropertyChanging("ContinentName");
                    _ContinentName = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("ContinentName");
                    OnContinentNameChanged();
                }
            }
        }
        private global::System.String _ContinentName;
        partial void OnContinentNameChanging(global::System.String value);
        partial void OnContinentNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean ContinentEnabled
        {
            get
            {
                return _ContinentEnabled;
            }
            set
            {
                if (_ContinentEnabled != value)
                {
                    OnContinentEnabledChanging(value);
                    ReportPropertyChanging("ContinentEnabled");
                    _ContinentEnabled = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ContinentEnabled");
                    OnContinentEnabledChanged();
                }
            }
        }
        private global::System.Boolean _ContinentEnabled;
        partial void OnContinentEnabledChanging(global::System.Boolean value);
        partial void OnContinentEnabledChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean CompetencyLevelEnabled
        {
            get
            {
                return _CompetencyLevelEnabled;
            }
            set
            {
                if (_CompetencyLevelEnabled != value)
                {
                    OnCompetencyLevelEnabledChanging(value);
                    ReportPropertyChanging("CompetencyLevelEnabled");
                    _CompetencyLevelEnabled = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CompetencyLevelEnabled");
                    OnCompetencyLevelEnabledChanged();
                }
            }
        }
        private global::System.Boolean _CompetencyLevelEnabled;
        partial void OnCompetencyLevelEnabledChanging(global::System.Boolean value);
        partial void OnCompetencyLevelEnabledChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 CompetencyTypeSortOrder
        {
            get
            {
                return _CompetencyTypeSortOrder;
            }
            set
            {
                if (_CompetencyTypeSortOrder != value)
                {
                    OnCompetencyTypeSortOrderChanging(value);
                    ReportPropertyChanging("CompetencyTypeSortOrder");
                    _CompetencyTypeSortOrder = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CompetencyTypeSortOrder");
                    OnCompetencyTypeSortOrderChanged();
                }
            }
        }
        private global::System.Int32 _CompetencyTypeSortOrder;
        partial void OnCompetencyTypeSortOrderChanging(global::System.Int32 value);
        partial void OnCompetencyTypeSortOrderChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 CompetencyLevelSortOrder
        {
            get
            {
                return _CompetencyLevelSortOrder;
            }
            set
            {
                if (_CompetencyLevelSortOrder != value)
                {
                    OnCompetencyLevelSortOrderChanging(value);
                    ReportPropertyChanging("CompetencyLevelSortOrder");
                    _CompetencyLevelSortOrder = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CompetencyLevelSortOrder");
                    OnCompetencyLevelSortOrderChanged();
                }
            }
        }
        private global::System.Int32 _CompetencyLevelSortOrder;
        partial void OnCompetencyLevelSortOrderChanging(global::System.Int32 value);
        partial void OnCompetencyLevelSortOrderChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 CompetencyCategorySortOrder
        {
            get
            {
                return _CompetencyCategorySortOrder;
            }
            set
            {
                if (_CompetencyCategorySortOrder != value)
                {
                    OnCompetencyCategorySortOrderChanging(value);
                    ReportPropertyChanging("CompetencyCategorySortOrder");
                    _CompetencyCategorySortOrder = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CompetencyCategorySortOrder");
                    OnCompetencyCategorySortOrderChanged();
                }
            }
        }
        private global::System.Int32 _CompetencyCategorySortOrder;
        partial void OnCompetencyCategorySortOrderChanging(global::System.Int32 value);
        partial void OnCompetencyCategorySortOrderChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ContinentSortOrder
        {
            get
            {
                return _ContinentSortOrder;
            }
            set
            {
                if (_ContinentSortOrder != value)
                {
                    OnContinentSortOrderChanging(value);
                    ReportPropertyChanging("ContinentSortOrder");
                    _ContinentSortOrder = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ContinentSortOrder");
                    OnContinentSortOrderChanged();
                }
            }
        }
        private global::System.Int32 _ContinentSortOrder;
        partial void OnContinentSortOrderChanging(global::System.Int32 value);
        partial void OnContinentSortOrderChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean OnlineLearning
        {
            get
            {
                return _OnlineLearning;
            }
            set
            {
                if (_OnlineLearning != value)
                {
                    OnOnlineLearningChanging(value);
                    ReportPropertyChanging("OnlineLearning");
                    _OnlineLearning = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("OnlineLearning");
                    OnOnlineLearningChanged();
                }
            }
        }
        private global::System.Boolean _OnlineLearning;
        partial void OnOnlineLearningChanging(global::System.Boolean value);
        partial void OnOnlineLearningChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 SortOrder
        {
            get
            {
                return _SortOrder;
            }
            set
            {
                if (_SortOrder != value)
                {
                    OnSortOrderChanging(value);
                    ReportPropertyChanging("SortOrder");
                    _SortOrder = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("SortOrder");
                    OnSortOrderChanged();
                }
            }
        }
        private global::System.Int32 _SortOrder;
        partial void OnSortOrderChanging(global::System.Int32 value);
        partial void OnSortOrderChanged();

        #endregion

    }

    #endregion

    
}
