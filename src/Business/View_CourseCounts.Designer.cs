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
    [EdmEntityTypeAttribute(NamespaceName="RenmevikModel", Name="View_CourseCounts")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class View_CourseCounts : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new View_CourseCounts object.
        /// </summary>
        /// <param name="countId">Initial value of the CountId property.</param>
        public static View_CourseCounts CreateView_CourseCounts(global::System.Int32 countId)
        {
            View_CourseCounts view_CourseCounts = new View_CourseCounts();
            view_CourseCounts.CountId = countId;
            return view_CourseCounts;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 CountId
        {
            get
            {
                return _CountId;
            }
            set
            {
                if (_CountId != value)
                {
                    OnCountIdChanging(value);
                    ReportPropertyChanging("CountId");
                    _CountId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CountId");
                    OnCountIdChanged();
                }
            }
        }
        private global::System.Int32 _CountId;
        partial void OnCountIdChanging(global::System.Int32 value);
        partial void OnCountIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> CourseCount
        {
            get
            {
                return _CourseCount;
            }
            set
            {
                OnCourseCountChanging(value);
                ReportPropertyChanging("CourseCount");
                _CourseCount = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CourseCount");
                OnCourseCountChanged();
            }
        }
        private Nullable<global::System.Int32> _CourseCount;
        partial void OnCourseCountChanging(Nullable<global::System.Int32> value);
        partial void OnCourseCountChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> FormalCourseCount
        {
            get
            {
                return _FormalCourseCount;
            }
            set
            {
                OnFormalCourseCountChanging(value);
                ReportPropertyChanging("FormalCourseCount");
                _FormalCourseCount = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FormalCourseCount");
                OnFormalCourseCountChanged();
            }
        }
        private Nullable<global::System.Int32> _FormalCourseCount;
        partial void OnFormalCourseCountChanging(Nullable<global::System.Int32> value);
        partial void OnFormalCourseCountChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> InformalCourseCount
        {
            get
            {
                return _InformalCourseCount;
            }
            set
            {
                OnInformalCourseCountChanging(value);
                ReportPropertyChanging("InformalCourseCount");
                _InformalCourseCount = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("InformalCourseCount");
                OnInformalCourseCountChanged();
            }
        }
        private Nullable<global::System.Int32> _InformalCourseCount;
        partial void OnInformalCourseCountChanging(Nullable<global::System.Int32> value);
        partial void OnInformalCourseCountChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> BulletCount
        {
            get
            {
                return _BulletCount;
            }
            set
            {
                OnBulletCountChanging(value);
                ReportPropertyChanging("BulletCount");
                _BulletCount = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BulletCount");
                OnBulletCountChanged();
            }
        }
        private Nullable<global::System.Int32> _BulletCount;
        partial void OnBulletCountChanging(Nullable<global::System.Int32> value);
        partial void OnBulletCountChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> FormalCourseDistinctCount
        {
            get
            {
                return _FormalCourseDistinctCount;
            }
            set
            {
                OnFormalCourseDistinctCountChanging(value);
                ReportPropertyChanging("FormalCourseDistinctCount");
                _FormalCourseDistinctCount = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FormalCourseDistinctCount");
                OnFormalCourseDistinctCountChanged();
            }
        }
        private Nullable<global::System.Int32> _FormalCourseDistinctCount;
        partial void OnFormalCourseDistinctCountChanging(Nullable<global::System.Int32> value);
        partial void OnFormalCourseDistinctCountChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> InformalCourseDistinctCount
        {
            get
            {
                return _InformalCourseDistinctCount;
            }
            set
            {
                OnInformalCourseDistinctCountChanging(value);
                ReportPropertyChanging("InformalCourseDistinctCount");
                _InformalCourseDistinctCount = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("InformalCourseDistinctCount");
                OnInformalCourseDistinctCountChanged();
            }
        }
        private Nullable<global::System.Int32> _InformalCourseDistinctCount;
        partial void OnInformalCourseDistinctCountChanging(Nullable<global::System.Int32> value);
        partial void OnInformalCourseDistinctCountChanged();

        #endregion

    }

    #endregion

    
}
