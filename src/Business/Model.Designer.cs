using System;

namespace QuaraDor.Business
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="RenmevikModel", Name="View_Informal_Courses")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class View_Informal_Courses : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new View_Informal_Courses object.
        /// </summary>
        /// <param name="informalCourseHeaderId">Initial value of the InformalCourseHeaderId property.</param>
        /// <param name="courseId">Initial value of the CourseId property.</param>
        /// <param name="competencyId">Initial value of the CompetencyId property.</param>
        /// <param name="competencyLevelId">Initial value of the CompetencyLevelId property.</param>
        /// <param name="performanceContributionId">Initial value of the PerformanceContributionId property.</param>
        /// <param name="competency">Initial value of the Competency property.</param>
        /// <param name="courseHeader">Initial value of the CourseHeader property.</param>
        /// <param name="competencyLevelName">Initial value of the CompetencyLevelName property.</param>
        /// <param name="competencyLevelEnabled">Initial value of the CompetencyLevelEnabled property.</param>
        /// <param name="performanceContributionName">Initial value of the PerformanceContributionName property.</param>
        /// <param name="performanceContributionEnabled">Initial value of the PerformanceContributionEnabled property.</param>
        /// <param name="courseName">Initial value of the CourseName property.</param>
        /// <param name="competencyTypeId">Initial value of the CompetencyTypeId property.</param>
        /// <param name="competencyTypeName">Initial value of the CompetencyTypeName property.</param>
        /// <param name="competencyTypeEnabled">Initial value of the CompetencyTypeEnabled property.</param>
        /// <param name="competencyTypeSortOrder">Initial value of the CompetencyTypeSortOrder property.</param>
        /// <param name="competencyLevelSortOrder">Initial value of the CompetencyLevelSortOrder property.</param>
        /// <param name="informalCourseHeaderSortOrder">Initial value of the InformalCourseHeaderSortOrder property.</param>
        /// <param name="informalCourseId">Initial value of the InformalCourseId property.</param>
        /// <param name="sortOrder">Initial value of the SortOrder property.</param>
        public static View_Informal_Courses CreateView_Informal_Courses(global::System.Int32 informalCourseHeaderId, global::System.Int32 courseId, global::System.Int32 competencyId, global::System.Int32 competencyLevelId, global::System.Int32 performanceContributionId, global::System.String competency, global::System.String courseHeader, global::System.String competencyLevelName, global::System.Boolean competencyLevelEnabled, global::System.String performanceContributionName, global::System.Boolean performanceContributionEnabled, global::System.String courseName, global::System.Int32 competencyTypeId, global::System.String competencyTypeName, global::System.Boolean competencyTypeEnabled, global::System.Int32 competencyTypeSortOrder, global::System.Int32 competencyLevelSortOrder, global::System.Int32 informalCourseHeaderSortOrder, global::System.Int32 informalCourseId, global::System.Int32 sortOrder)
        {
            View_Informal_Courses view_Informal_Courses = new View_Informal_Courses();
            view_Informal_Courses.InformalCourseHeaderId = informalCourseHeaderId;
            view_Informal_Courses.CourseId = courseId;
            view_Informal_Courses.CompetencyId = competencyId;
            view_Informal_Courses.CompetencyLevelId = competencyLevelId;
            view_Informal_Courses.PerformanceContributionId = performanceContributionId;
            view_Informal_Courses.Competency = competency;
            view_Informal_Courses.CourseHeader = courseHeader;
            view_Informal_Courses.CompetencyLevelName = competencyLevelName;
            view_Informal_Courses.CompetencyLevelEnabled = competencyLevelEnabled;
            view_Informal_Courses.PerformanceContributionName = performanceContributionName;
            view_Informal_Courses.PerformanceContributionEnabled = performanceContributionEnabled;
            view_Informal_Courses.CourseName = courseName;
            view_Informal_Courses.CompetencyTypeId = competencyTypeId;
            view_Informal_Courses.CompetencyTypeName = competencyTypeName;
            view_Informal_Courses.CompetencyTypeEnabled = competencyTypeEnabled;
            view_Informal_Courses.CompetencyTypeSortOrder = competencyTypeSortOrder;
            view_Informal_Courses.CompetencyLevelSortOrder = competencyLevelSortOrder;
            view_Informal_Courses.InformalCourseHeaderSortOrder = informalCourseHeaderSortOrder;
            view_Informal_Courses.InformalCourseId = informalCourseId;
            view_Informal_Courses.SortOrder = sortOrder;
            return view_Informal_Courses;
        }
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 InformalCourseHeaderId
        {
            get
            {
                return _InformalCourseHeaderId;
            }
            set
            {
                if (_InformalCourseHeaderId != value)
                {
                    OnInformalCourseHeaderIdChanging(value);
                    ReportPropertyChanging("InformalCourseHeaderId");
                    _InformalCourseHeaderId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("InformalCourseHeaderId");
                    OnInformalCourseHeaderIdChanged();
                }
            }
        }
        private global::System.Int32 _InformalCourseHeaderId = default(global::System.Int32);
        partial void OnInformalCourseHeaderIdChanging(global::System.Int32 value);
        partial void OnInformalCourseHeaderIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                    _CourseId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CourseId");
                    OnCourseIdChanged();
                }
            }
        }
        private global::System.Int32 _CourseId = default(global::System.Int32);
        partial void OnCourseIdChanging(global::System.Int32 value);
        partial void OnCourseIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                    _CompetencyId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CompetencyId");
                    OnCompetencyIdChanged();
                }
            }
        }
        private global::System.Int32 _CompetencyId = default(global::System.Int32);
        partial void OnCompetencyIdChanging(global::System.Int32 value);
        partial void OnCompetencyIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                    _CompetencyLevelId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CompetencyLevelId");
                    OnCompetencyLevelIdChanged();
                }
            }
        }
        private global::System.Int32 _CompetencyLevelId = default(global::System.Int32);
        partial void OnCompetencyLevelIdChanging(global::System.Int32 value);
        partial void OnCompetencyLevelIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                if (_PerformanceContributionId != value)
                {
                    OnPerformanceContributionIdChanging(value);
                    ReportPropertyChanging("PerformanceContributionId");
                    _PerformanceContributionId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("PerformanceContributionId");
                    OnPerformanceContributionIdChanged();
                }
            }
        }
        private global::System.Int32 _PerformanceContributionId = default(global::System.Int32);
        partial void OnPerformanceContributionIdChanging(global::System.Int32 value);
        partial void OnPerformanceContributionIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                    _Competency = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("Competency");
                    OnCompetencyChanged();
                }
            }
        }
        private global::System.String _Competency = default(global::System.String);
        partial void OnCompetencyChanging(global::System.String value);
        partial void OnCompetencyChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String CourseHeader
        {
            get
            {
                return _CourseHeader;
            }
            set
            {
                if (_CourseHeader != value)
                {
                    OnCourseHeaderChanging(value);
                    ReportPropertyChanging("CourseHeader");
                    _CourseHeader = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("CourseHeader");
                    OnCourseHeaderChanged();
                }
            }
        }
        private global::System.String _CourseHeader = default(global::System.String);
        partial void OnCourseHeaderChanging(global::System.String value);
        partial void OnCourseHeaderChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                    _CompetencyLevelName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("CompetencyLevelName");
                    OnCompetencyLevelNameChanged();
                }
            }
        }
        private global::System.String _CompetencyLevelName = default(global::System.String);
        partial void OnCompetencyLevelNameChanging(global::System.String value);
        partial void OnCompetencyLevelNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                    _CompetencyLevelEnabled = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CompetencyLevelEnabled");
                    OnCompetencyLevelEnabledChanged();
                }
            }
        }
        private global::System.Boolean _CompetencyLevelEnabled = default(global::System.Boolean);
        partial void OnCompetencyLevelEnabledChanging(global::System.Boolean value);
        partial void OnCompetencyLevelEnabledChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                    _PerformanceContributionName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("PerformanceContributionName");
                    OnPerformanceContributionNameChanged();
                }
            }
        }
        private global::System.String _PerformanceContributionName = default(global::System.String);
        partial void OnPerformanceContributionNameChanging(global::System.String value);
        partial void OnPerformanceContributionNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                    _PerformanceContributionEnabled = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("PerformanceContributionEnabled");
                    OnPerformanceContributionEnabledChanged();
                }
            }
        }
        private global::System.Boolean _PerformanceContributionEnabled = default(global::System.Boolean);
        partial void OnPerformanceContributionEnabledChanging(global::System.Boolean value);
        partial void OnPerformanceContributionEnabledChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                    _CourseName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("CourseName");
                    OnCourseNameChanged();
                }
            }
        }
        private global::System.String _CourseName = default(global::System.String);
        partial void OnCourseNameChanging(global::System.String value);
        partial void OnCourseNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                    _CompetencyTypeId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CompetencyTypeId");
                    OnCompetencyTypeIdChanged();
                }
            }
        }
        private global::System.Int32 _CompetencyTypeId = default(global::System.Int32);
        partial void OnCompetencyTypeIdChanging(global::System.Int32 value);
        partial void OnCompetencyTypeIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                    _CompetencyTypeName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("CompetencyTypeName");
                    OnCompetencyTypeNameChanged();
                }
            }
        }
        private global::System.String _CompetencyTypeName = default(global::System.String);
        partial void OnCompetencyTypeNameChanging(global::System.String value);
        partial void OnCompetencyTypeNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                    _CompetencyTypeEnabled = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CompetencyTypeEnabled");
                    OnCompetencyTypeEnabledChanged();
                }
            }
        }
        private global::System.Boolean _CompetencyTypeEnabled = default(global::System.Boolean);
        partial void OnCompetencyTypeEnabledChanging(global::System.Boolean value);
        partial void OnCompetencyTypeEnabledChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                    _CompetencyTypeSortOrder = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CompetencyTypeSortOrder");
                    OnCompetencyTypeSortOrderChanged();
                }
            }
        }
        private global::System.Int32 _CompetencyTypeSortOrder = default(global::System.Int32);
        partial void OnCompetencyTypeSortOrderChanging(global::System.Int32 value);
        partial void OnCompetencyTypeSortOrderChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                    _CompetencyLevelSortOrder = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CompetencyLevelSortOrder");
                    OnCompetencyLevelSortOrderChanged();
                }
            }
        }
        private global::System.Int32 _CompetencyLevelSortOrder = default(global::System.Int32);
        partial void OnCompetencyLevelSortOrderChanging(global::System.Int32 value);
        partial void OnCompetencyLevelSortOrderChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 InformalCourseHeaderSortOrder
        {
            get
            {
                return _InformalCourseHeaderSortOrder;
            }
            set
            {
                if (_InformalCourseHeaderSortOrder != value)
                {
                    OnInformalCourseHeaderSortOrderChanging(value);
                    ReportPropertyChanging("InformalCourseHeaderSortOrder");
                    _InformalCourseHeaderSortOrder = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("InformalCourseHeaderSortOrder");
                    OnInformalCourseHeaderSortOrderChanged();
                }
            }
        }
        private global::System.Int32 _InformalCourseHeaderSortOrder = default(global::System.Int32);
        partial void OnInformalCourseHeaderSortOrderChanging(global::System.Int32 value);
        partial void OnInformalCourseHeaderSortOrderChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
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
                if (_InformalCourseId != value)
                {
                    OnInformalCourseIdChanging(value);
                    ReportPropertyChanging("InformalCourseId");
                    _InformalCourseId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("InformalCourseId");
                    OnInformalCourseIdChanged();
                }
            }
        }
        private global::System.Int32 _InformalCourseId = default(global::System.Int32);
        partial void OnInformalCourseIdChanging(global::System.Int32 value);
        partial void OnInformalCourseIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                    _SortOrder = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("SortOrder");
                    OnSortOrderChanged();
                }
            }
        }
        private global::System.Int32 _SortOrder = default(global::System.Int32);
        partial void OnSortOrderChanging(global::System.Int32 value);
        partial void OnSortOrderChanged();

        #endregion

    }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="RenmevikModel", Name="View_UserGuide_Counts")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class View_UserGuide_Counts : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new View_UserGuide_Counts object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        /// <param name="courseTypeId">Initial value of the CourseTypeId property.</param>
        /// <param name="onlineLearning">Initial value of the OnlineLearning property.</param>
        public static View_UserGuide_Counts CreateView_UserGuide_Counts(global::System.Int64 id, global::System.Int32 courseTypeId, global::System.Boolean onlineLearning)
        {
            View_UserGuide_Counts view_UserGuide_Counts = new View_UserGuide_Counts();
            view_UserGuide_Counts.ID = id;
            view_UserGuide_Counts.CourseTypeId = courseTypeId;
            view_UserGuide_Counts.OnlineLearning = onlineLearning;
            return view_UserGuide_Counts;
        }
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                if (_ID != value)
                {
                    OnIDChanging(value);
                    ReportPropertyChanging("ID");
                    _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ID");
                    OnIDChanged();
                }
            }
        }
        private global::System.Int64 _ID = default(global::System.Int64);
        partial void OnIDChanging(global::System.Int64 value);
        partial void OnIDChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> UsageDate
        {
            get
            {
                return _UsageDate;
            }
            set
            {
                OnUsageDateChanging(value);
                ReportPropertyChanging("UsageDate");
                _UsageDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UsageDate");
                OnUsageDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _UsageDate = default(Nullable<global::System.DateTime>);
        partial void OnUsageDateChanging(Nullable<global::System.DateTime> value);
        partial void OnUsageDateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> CompetencyTypeId
        {
            get
            {
                return _CompetencyTypeId;
            }
            set
            {
                OnCompetencyTypeIdChanging(value);
                ReportPropertyChanging("CompetencyTypeId");
                _CompetencyTypeId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CompetencyTypeId");
                OnCompetencyTypeIdChanged();
            }
        }
        private Nullable<global::System.Int32> _CompetencyTypeId = default(Nullable<global::System.Int32>);
        partial void OnCompetencyTypeIdChanging(Nullable<global::System.Int32> value);
        partial void OnCompetencyTypeIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> CompetencyLevelId
        {
            get
            {
                return _CompetencyLevelId;
            }
            set
            {
                OnCompetencyLevelIdChanging(value);
                ReportPropertyChanging("CompetencyLevelId");
                _CompetencyLevelId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CompetencyLevelId");
                OnCompetencyLevelIdChanged();
            }
        }
        private Nullable<global::System.Int32> _CompetencyLevelId = default(Nullable<global::System.Int32>);
        partial void OnCompetencyLevelIdChanging(Nullable<global::System.Int32> value);
        partial void OnCompetencyLevelIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> CompetencyCategoryId
        {
            get
            {
                return _CompetencyCategoryId;
            }
            set
            {
                OnCompetencyCategoryIdChanging(value);
                ReportPropertyChanging("CompetencyCategoryId");
                _CompetencyCategoryId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CompetencyCategoryId");
                OnCompetencyCategoryIdChanged();
            }
        }
        private Nullable<global::System.Int32> _CompetencyCategoryId = default(Nullable<global::System.Int32>);
        partial void OnCompetencyCategoryIdChanging(Nullable<global::System.Int32> value);
        partial void OnCompetencyCategoryIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> ContinentId
        {
            get
            {
                return _ContinentId;
            }
            set
            {
                OnContinentIdChanging(value);
                ReportPropertyChanging("ContinentId");
                _ContinentId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ContinentId");
                OnContinentIdChanged();
            }
        }
        private Nullable<global::System.Int32> _ContinentId = default(Nullable<global::System.Int32>);
        partial void OnContinentIdChanging(Nullable<global::System.Int32> value);
        partial void OnContinentIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> PerformanceContributionId
        {
            get
            {
                return _PerformanceContributionId;
            }
            set
            {
                OnPerformanceContributionIdChanging(value);
                ReportPropertyChanging("PerformanceContributionId");
                _PerformanceContributionId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PerformanceContributionId");
                OnPerformanceContributionIdChanged();
            }
        }
        private Nullable<global::System.Int32> _PerformanceContributionId = default(Nullable<global::System.Int32>);
        partial void OnPerformanceContributionIdChanging(Nullable<global::System.Int32> value);
        partial void OnPerformanceContributionIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> CompetencyId
        {
            get
            {
                return _CompetencyId;
            }
            set
            {
                OnCompetencyIdChanging(value);
                ReportPropertyChanging("CompetencyId");
                _CompetencyId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CompetencyId");
                OnCompetencyIdChanged();
            }
        }
        private Nullable<global::System.Int32> _CompetencyId = default(Nullable<global::System.Int32>);
        partial void OnCompetencyIdChanging(Nullable<global::System.Int32> value);
        partial void OnCompetencyIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 CourseTypeId
        {
            get
            {
                return _CourseTypeId;
            }
            set
            {
                if (_CourseTypeId != value)
                {
                    OnCourseTypeIdChanging(value);
                    ReportPropertyChanging("CourseTypeId");
                    _CourseTypeId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CourseTypeId");
                    OnCourseTypeIdChanged();
                }
            }
        }
        private global::System.Int32 _CourseTypeId = default(global::System.Int32);
        partial void OnCourseTypeIdChanging(global::System.Int32 value);
        partial void OnCourseTypeIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                    _OnlineLearning = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("OnlineLearning");
                    OnOnlineLearningChanged();
                }
            }
        }
        private global::System.Boolean _OnlineLearning = default(global::System.Boolean);
        partial void OnOnlineLearningChanging(global::System.Boolean value);
        partial void OnOnlineLearningChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> InformalCourseHeaderId
        {
            get
            {
                return _InformalCourseHeaderId;
            }
            set
            {
                OnInformalCourseHeaderIdChanging(value);
                ReportPropertyChanging("InformalCourseHeaderId");
                _InformalCourseHeaderId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("InformalCourseHeaderId");
                OnInformalCourseHeaderIdChanged();
            }
        }
        private Nullable<global::System.Int32> _InformalCourseHeaderId = default(Nullable<global::System.Int32>);
        partial void OnInformalCourseHeaderIdChanging(Nullable<global::System.Int32> value);
        partial void OnInformalCourseHeaderIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> UsageCount
        {
            get
            {
                return _UsageCount;
            }
            set
            {
                OnUsageCountChanging(value);
                ReportPropertyChanging("UsageCount");
                _UsageCount = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UsageCount");
                OnUsageCountChanged();
            }
        }
        private Nullable<global::System.Int32> _UsageCount = default(Nullable<global::System.Int32>);
        partial void OnUsageCountChanging(Nullable<global::System.Int32> value);
        partial void OnUsageCountChanged();

        #endregion

    }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="RenmevikModel", Name="View_UserGuides_UserGuideCounts")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class View_UserGuides_UserGuideCounts : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new View_UserGuides_UserGuideCounts object.
        /// </summary>
        /// <param name="userGuideId">Initial value of the UserGuideId property.</param>
        /// <param name="userGuideCountId">Initial value of the UserGuideCountId property.</param>
        /// <param name="courseTypeId">Initial value of the CourseTypeId property.</param>
        /// <param name="onlineLearning">Initial value of the OnlineLearning property.</param>
        public static View_UserGuides_UserGuideCounts CreateView_UserGuides_UserGuideCounts(global::System.Int32 userGuideId, global::System.Int64 userGuideCountId, global::System.Int32 courseTypeId, global::System.Boolean onlineLearning)
        {
            View_UserGuides_UserGuideCounts view_UserGuides_UserGuideCounts = new View_UserGuides_UserGuideCounts();
            view_UserGuides_UserGuideCounts.UserGuideId = userGuideId;
            view_UserGuides_UserGuideCounts.UserGuideCountId = userGuideCountId;
            view_UserGuides_UserGuideCounts.CourseTypeId = courseTypeId;
            view_UserGuides_UserGuideCounts.OnlineLearning = onlineLearning;
            return view_UserGuides_UserGuideCounts;
        }
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                    OnUserGuideIdChanging(value);
                    ReportPropertyChanging("UserGuideId");
                    _UserGuideId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("UserGuideId");
                    OnUserGuideIdChanged();
                }
            }
        }
        private global::System.Int32 _UserGuideId = default(global::System.Int32);
        partial void OnUserGuideIdChanging(global::System.Int32 value);
        partial void OnUserGuideIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> UsageDate
        {
            get
            {
                return _UsageDate;
            }
            set
            {
                OnUsageDateChanging(value);
                ReportPropertyChanging("UsageDate");
                _UsageDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UsageDate");
                OnUsageDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _UsageDate = default(Nullable<global::System.DateTime>);
        partial void OnUsageDateChanging(Nullable<global::System.DateTime> value);
        partial void OnUsageDateChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                    OnUserGuideCountIdChanging(value);
                    ReportPropertyChanging("UserGuideCountId");
                    _UserGuideCountId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("UserGuideCountId");
                    OnUserGuideCountIdChanged();
                }
            }
        }
        private global::System.Int64 _UserGuideCountId = default(global::System.Int64);
        partial void OnUserGuideCountIdChanging(global::System.Int64 value);
        partial void OnUserGuideCountIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> CompetencyTypeId
        {
            get
            {
                return _CompetencyTypeId;
            }
            set
            {
                OnCompetencyTypeIdChanging(value);
                ReportPropertyChanging("CompetencyTypeId");
                _CompetencyTypeId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CompetencyTypeId");
                OnCompetencyTypeIdChanged();
            }
        }
        private Nullable<global::System.Int32> _CompetencyTypeId = default(Nullable<global::System.Int32>);
        partial void OnCompetencyTypeIdChanging(Nullable<global::System.Int32> value);
        partial void OnCompetencyTypeIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> CompetencyLevelId
        {
            get
            {
                return _CompetencyLevelId;
            }
            set
            {
                OnCompetencyLevelIdChanging(value);
                ReportPropertyChanging("CompetencyLevelId");
                _CompetencyLevelId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CompetencyLevelId");
                OnCompetencyLevelIdChanged();
            }
        }
        private Nullable<global::System.Int32> _CompetencyLevelId = default(Nullable<global::System.Int32>);
        partial void OnCompetencyLevelIdChanging(Nullable<global::System.Int32> value);
        partial void OnCompetencyLevelIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> CompetencyCategoryId
        {
            get
            {
                return _CompetencyCategoryId;
            }
            set
            {
                OnCompetencyCategoryIdChanging(value);
                ReportPropertyChanging("CompetencyCategoryId");
                _CompetencyCategoryId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CompetencyCategoryId");
                OnCompetencyCategoryIdChanged();
            }
        }
        private Nullable<global::System.Int32> _CompetencyCategoryId = default(Nullable<global::System.Int32>);
        partial void OnCompetencyCategoryIdChanging(Nullable<global::System.Int32> value);
        partial void OnCompetencyCategoryIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> ContinentId
        {
            get
            {
                return _ContinentId;
            }
            set
            {
                OnContinentIdChanging(value);
                ReportPropertyChanging("ContinentId");
                _ContinentId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ContinentId");
                OnContinentIdChanged();
            }
        }
        private Nullable<global::System.Int32> _ContinentId = default(Nullable<global::System.Int32>);
        partial void OnContinentIdChanging(Nullable<global::System.Int32> value);
        partial void OnContinentIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> PerformanceContributionId
        {
            get
            {
                return _PerformanceContributionId;
            }
            set
            {
                OnPerformanceContributionIdChanging(value);
                ReportPropertyChanging("PerformanceContributionId");
                _PerformanceContributionId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("PerformanceContributionId");
                OnPerformanceContributionIdChanged();
            }
        }
        private Nullable<global::System.Int32> _PerformanceContributionId = default(Nullable<global::System.Int32>);
        partial void OnPerformanceContributionIdChanging(Nullable<global::System.Int32> value);
        partial void OnPerformanceContributionIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> CompetencyId
        {
            get
            {
                return _CompetencyId;
            }
            set
            {
                OnCompetencyIdChanging(value);
                ReportPropertyChanging("CompetencyId");
                _CompetencyId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CompetencyId");
                OnCompetencyIdChanged();
            }
        }
        private Nullable<global::System.Int32> _CompetencyId = default(Nullable<global::System.Int32>);
        partial void OnCompetencyIdChanging(Nullable<global::System.Int32> value);
        partial void OnCompetencyIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 CourseTypeId
        {
            get
            {
                return _CourseTypeId;
            }
            set
            {
                if (_CourseTypeId != value)
                {
                    OnCourseTypeIdChanging(value);
                    ReportPropertyChanging("CourseTypeId");
                    _CourseTypeId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CourseTypeId");
                    OnCourseTypeIdChanged();
                }
            }
        }
        private global::System.Int32 _CourseTypeId = default(global::System.Int32);
        partial void OnCourseTypeIdChanging(global::System.Int32 value);
        partial void OnCourseTypeIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                    _OnlineLearning = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("OnlineLearning");
                    OnOnlineLearningChanged();
                }
            }
        }
        private global::System.Boolean _OnlineLearning = default(global::System.Boolean);
        partial void OnOnlineLearningChanging(global::System.Boolean value);
        partial void OnOnlineLearningChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> InformalCourseHeaderId
        {
            get
            {
                return _InformalCourseHeaderId;
            }
            set
            {
                OnInformalCourseHeaderIdChanging(value);
                ReportPropertyChanging("InformalCourseHeaderId");
                _InformalCourseHeaderId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("InformalCourseHeaderId");
                OnInformalCourseHeaderIdChanged();
            }
        }
        private Nullable<global::System.Int32> _InformalCourseHeaderId = default(Nullable<global::System.Int32>);
        partial void OnInformalCourseHeaderIdChanging(Nullable<global::System.Int32> value);
        partial void OnInformalCourseHeaderIdChanged();

        #endregion

    }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="RenmevikModel", Name="View_UserLogOnDateOnly")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class View_UserLogOnDateOnly : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new View_UserLogOnDateOnly object.
        /// </summary>
        /// <param name="userLogOnId">Initial value of the UserLogOnId property.</param>
        /// <param name="userId">Initial value of the UserId property.</param>
        public static View_UserLogOnDateOnly CreateView_UserLogOnDateOnly(global::System.Int64 userLogOnId, global::System.String userId)
        {
            View_UserLogOnDateOnly view_UserLogOnDateOnly = new View_UserLogOnDateOnly();
            view_UserLogOnDateOnly.UserLogOnId = userLogOnId;
            view_UserLogOnDateOnly.UserId = userId;
            return view_UserLogOnDateOnly;
        }
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
                    OnUserLogOnIdChanging(value);
                    ReportPropertyChanging("UserLogOnId");
                    _UserLogOnId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("UserLogOnId");
                    OnUserLogOnIdChanged();
                }
            }
        }
        private global::System.Int64 _UserLogOnId = default(global::System.Int64);
        partial void OnUserLogOnIdChanging(global::System.Int64 value);
        partial void OnUserLogOnIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String UserId
        {
            get
            {
                return _UserId;
            }
            set
            {
                if (_UserId != value)
                {
                    OnUserIdChanging(value);
                    ReportPropertyChanging("UserId");
                    _UserId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("UserId");
                    OnUserIdChanged();
                }
            }
        }
        private global::System.String _UserId = default(global::System.String);
        partial void OnUserIdChanging(global::System.String value);
        partial void OnUserIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> UsageDate
        {
            get
            {
                return _UsageDate;
            }
            set
            {
                OnUsageDateChanging(value);
                ReportPropertyChanging("UsageDate");
                _UsageDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UsageDate");
                OnUsageDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _UsageDate = default(Nullable<global::System.DateTime>);
        partial void OnUsageDateChanging(Nullable<global::System.DateTime> value);
        partial void OnUsageDateChanged();

        #endregion

    }

    #endregion

}
