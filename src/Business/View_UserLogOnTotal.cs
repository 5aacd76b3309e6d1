/*
 * Maps one Entity Framework entity type to a change-tracked object that holds a non-nullable
 * 64-bit key, a nullable date and a nullable integer count. Callers build an instance with the
 * static factory, which sets only the key, and then assign the other values. Each property setter
 * wraps its field write in ReportPropertyChanging and ReportPropertyChanged so the EntityObject
 * base can record the change. The Serializable and DataContract attributes let the object be
 * serialized, and IsReference keeps shared references intact within a serialized object graph.
 */
namespace QuaraDor.Business
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="RenmevikModel", Name="View_UserLogOnTotal")]
    public class View_UserLogOnTotal : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new View_UserLogOnTotal object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static View_UserLogOnTotal CreateView_UserLogOnTotal(global::System.Int64 id)
        {
            View_UserLogOnTotal view_UserLogOnTotal = new View_UserLogOnTotal();
            // The key is set through the property rather than the field so the setter's checks
            // run, while UsageDate and Count stay null until assigned.
            view_UserLogOnTotal.ID = id;
            return view_UserLogOnTotal;
        }

        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int64 ID
        {
            get
            {
                return _ID;
            }
            set
            {
                // Only the key setter compares first, so assigning the ID it already holds, such
                // as 5 over 5, raises no notification, while a different value is reported as a
                // change to the key.
                if (_ID != value)
                {
                    this.ReportPropertyChanging("ID");
                    _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Int64 _ID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.DateTime> UsageDate
        {
            get
            {
                return _UsageDate;
            }
            set
            {
                // Unlike ID, this setter has no equality check, so assigning the value the
                // property already holds still raises both notifications.
                this.ReportPropertyChanging("UsageDate");
                _UsageDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UsageDate");
            }
        }
        private global::System.Nullable<global::System.DateTime> _UsageDate;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Int32> Count
        {
            get
            {
                return _Count;
            }
            set
            {
                this.ReportPropertyChanging("Count");
                _Count = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Count");
            }
        }
        private global::System.Nullable<global::System.Int32> _Count;

        #endregion

    }

    #endregion

    
}
