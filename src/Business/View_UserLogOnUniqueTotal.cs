/*
 * Describes a second entity type with the same shape as the first: a non-nullable 64-bit key plus
 * a nullable date and a nullable count, all reported to Entity Framework change tracking through
 * the EntityObject base. Instances come from the static factory with only ID filled. Later
 * assignments pass through setters that notify before and after each write, so the tracker sees
 * both the old and the new value. The class holds no logic beyond these notifications.
 */
namespace QuaraDor.Business
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="RenmevikModel", Name="View_UserLogOnUniqueTotal")]
    public class View_UserLogOnUniqueTotal : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new View_UserLogOnUniqueTotal object.
        /// </summary>
        /// <param name="id">Initial value of the ID property.</param>
        public static View_UserLogOnUniqueTotal CreateView_UserLogOnUniqueTotal(global::System.Int64 id)
        {
            View_UserLogOnUniqueTotal view_UserLogOnUniqueTotal = new View_UserLogOnUniqueTotal();
            view_UserLogOnUniqueTotal.ID = id;
            return view_UserLogOnUniqueTotal;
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
                // Equal values skip both notifications, so setting the key to its current value,
                // such as 12 over 12, does nothing.
                if (_ID != value)
                {
                    this.ReportPropertyChanging("ID");
                    // SetValidValue is called between the two notifications, so the tracker
                    // records the old value first and the new one after.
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
                // Count has no equality guard, so setting null over null, or 3 over 3, still
                // reports a change. Null is accepted because the mapping marks the column
                // nullable.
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
