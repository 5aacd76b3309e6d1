/*
 * Describes an entity whose identity is the pair UserId and ID, both marked as key properties,
 * alongside a nullable date and a nullable count. The factory takes both key parts and assigns
 * UserId before ID, each through its property so the guarded setters run. Every setter brackets
 * its write with ReportPropertyChanging and ReportPropertyChanged so the EntityObject base can
 * track the change. Only the two key setters skip notification when the incoming value equals the
 * stored one.
 */
namespace QuaraDor.Business
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="RenmevikModel", Name="View_UserLogOnUniqueTotalUser")]
    public class View_UserLogOnUniqueTotalUser : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new View_UserLogOnUniqueTotalUser object.
        /// </summary>
        /// <param name="userId">Initial value of the UserId property.</param>
        /// <param name="id">Initial value of the ID property.</param>
        public static View_UserLogOnUniqueTotalUser CreateView_UserLogOnUniqueTotalUser(global::System.String userId, global::System.Int64 id)
        {
            View_UserLogOnUniqueTotalUser view_UserLogOnUniqueTotalUser = new View_UserLogOnUniqueTotalUser();
            // Because _UserId starts null and the setter skips equal values, a null userId leaves
            // the key null without reaching SetValidValue's null check.
            view_UserLogOnUniqueTotalUser.UserId = userId;
            view_UserLogOnUniqueTotalUser.ID = id;
            return view_UserLogOnUniqueTotalUser;
        }

        #endregion
        #region Primitive Properties
        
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
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.String UserId
        {
            get
            {
                return _UserId;
            }
            set
            {
                // String inequality here compares contents, so a separate string instance with the
                // same characters, such as a second "abc", triggers no notification.
                if (_UserId != value)
                {
                    this.ReportPropertyChanging("UserId");
                    // The false argument tells SetValidValue the value may not be null, so
                    // replacing a non-null UserId with null throws a constraint exception before
                    // the field changes.
                    _UserId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                    this.ReportPropertyChanged("UserId");
                }
            }
        }
        private global::System.String _UserId;
    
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
                // There is no equality check here, so assigning Count its current value still
                // counts as a change for the tracker.
                this.ReportPropertyChanging("Count");
                _Count = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Count");
            }
        }
        private global::System.Nullable<global::System.Int32> _Count;
    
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
                // As with UserId, an identical ID skips notification. The factory assigning 0 to a
                // new instance, whose field already defaults to 0, therefore reports nothing.
                if (_ID != value)
                {
                    this.ReportPropertyChanging("ID");
                    _ID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ID");
                }
            }
        }
        private global::System.Int64 _ID;

        #endregion

    }

    #endregion

    
}
