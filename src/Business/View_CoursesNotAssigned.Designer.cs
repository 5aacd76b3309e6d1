namespace QuaraDor.Business
{
    #region Contexts
    using System;
    using System.ComponentModel;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="RenmevikModel", Name="View_CoursesNotAssigned")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class View_CoursesNotAssigned : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new View_CoursesNotAssigned object.
        /// </summary>
        /// <param name="courseId">Initial value of the CourseId property.</param>
        /// <param name="description">Initial value of the Description property.</param>
        public static View_CoursesNotAssigned CreateView_CoursesNotAssigned(global::System.Int32 courseId, global::System.String description)
        {
            View_CoursesNotAssigned view_CoursesNotAssigned = new View_CoursesNotAssigned();
            view_CoursesNotAssigned.CourseId = courseId;
            view_CoursesNotAssigned.Description = description;
            return view_CoursesNotAssigned;
        }

        #endregion

        #region Primitive Properties
    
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
        public global::System.String Description
        {
            get
            {
                return _Description;
            }
            set
            {
                if (_Description != value)
                {
                    OnDescriptionChanging(value);
                    ReportPropertyChanging("Description");
                    _Description = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("Description");
                    OnDescriptionChanged();
                }
            }
        }
        private global::System.String _Description;
        partial void OnDescriptionChanging(global::System.String value);
        partial void OnDescriptionChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> FormalCourseId
        {
            get
            {
                return _FormalCourseId;
            }
            set
            {
                OnFormalCourseIdChanging(value);
                ReportPropertyChanging("FormalCourseId");
                _FormalCourseId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FormalCourseId");
                OnFormalCourseIdChanged();
            }
        }
        private Nullable<global::System.Int32> _FormalCourseId;
        partial void OnFormalCourseIdChanging(Nullable<global::System.Int32> value);
        partial void OnFormalCourseIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> InformalCourseId
        {
            get
            {
                return _InformalCourseId;
            }
            set
            {
                OnInformalCourseIdChanging(value);
                ReportPropertyChanging("InformalCourseId");
                _InformalCourseId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("InformalCourseId");
                OnInformalCourseIdChanged();
            }
        }
        private Nullable<global::System.Int32> _InformalCourseId;
        partial void OnInformalCourseIdChanging(Nullable<global::System.Int32> value);
        partial void OnInformalCourseIdChanged();

        #endregion

    }

    #endregion

    
}
