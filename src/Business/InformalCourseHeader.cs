/*
 * Maps the InformalCourseHeader entity type of RenmevikModel onto an Entity Framework EntityObject
 * with an integer key, a required Description and a SortOrder, each written through
 * change-reporting setters. Two collection navigations group child entities under a header:
 * InformalCourses, paired with InformalCours.InformalCourseHeader, and UserGuideCounts. Both are
 * live EntityCollections managed by the RelationshipManager rather than fields of this class.
 */
using System.Data.Objects.DataClasses;

namespace QuaraDor.Business
{
    #region Contexts
    
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="RenmevikModel", Name="InformalCourseHeader")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class InformalCourseHeader : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new InformalCourseHeader object.
        /// </summary>
        /// <param name="informalCourseHeaderId">Initial value of the InformalCourseHeaderId property.</param>
        /// <param name="description">Initial value of the Description property.</param>
        /// <param name="sortOrder">Initial value of the SortOrder property.</param>
        public static InformalCourseHeader CreateInformalCourseHeader(global::System.Int32 informalCourseHeaderId, global::System.String description, global::System.Int32 sortOrder)
        {
            // Builds a detached header with its three required scalars; a null description throws
            // at the Description assignment. Both collections start empty.
            InformalCourseHeader informalCourseHeader = new InformalCourseHeader();
            informalCourseHeader.InformalCourseHeaderId = informalCourseHeaderId;
            informalCourseHeader.Description = description;
            informalCourseHeader.SortOrder = sortOrder;
            return informalCourseHeader;
        }

        #endregion

        #region Primitive Properties
        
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
                // Skips unchanged values, so assigning the same key to a tracked header does not
                // reach ReportPropertyChanging.
                if (_InformalCourseHeaderId != value)
                {
                    ReportPropertyChanging("InformalCourseHeaderId");
                    _InformalCourseHeaderId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("InformalCourseHeaderId");
                }
            }
        }
        private global::System.Int32 _InformalCourseHeaderId;

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Description
        {
            get
            {
                return _Description;
            }
            set
            {
                ReportPropertyChanging("Description");
                // Rejects null with a ConstraintException because the string is declared
                // non-nullable; the notification before it has already fired when that happens.
                _Description = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Description");
            }
        }
        private global::System.String _Description;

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
                // SortOrder accepts any Int32 with no range check.
                _SortOrder = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SortOrder");
            }
        }
        private global::System.Int32 _SortOrder;
        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// Collection end of FK_InformalCourses_InformalCourseHeaders; adding an InformalCours here
        /// and setting that entity's InformalCourseHeader record the same relationship.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RenmevikModel", "FK_InformalCourses_InformalCourseHeaders", "InformalCours")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<InformalCours> InformalCourses
        {
            get
            {
                // Returns the manager-owned collection itself, which is empty when no courses are
                // attached.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<InformalCours>("RenmevikModel.FK_InformalCourses_InformalCourseHeaders", "InformalCours");
            }
            set
            {
                // A null value is ignored, so the collection can never be replaced by null.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<InformalCours>("RenmevikModel.FK_InformalCourses_InformalCourseHeaders", "InformalCours", value);
                }
            }
        }

        /// <summary>
        /// Collection end of FK_UserGuideCounts_InformalCourseHeaders, read through the same
        /// relationship manager pattern.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RenmevikModel", "FK_UserGuideCounts_InformalCourseHeaders", "UserGuideCount")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<UserGuideCount> UserGuideCounts
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<UserGuideCount>("RenmevikModel.FK_UserGuideCounts_InformalCourseHeaders", "UserGuideCount");
            }
            set
            {
                // A null value is skipped; only a non-null collection is initialized.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<UserGuideCount>("RenmevikModel.FK_UserGuideCounts_InformalCourseHeaders", "UserGuideCount", value);
                }
            }
        }
        #endregion
    }

    #endregion
    
}
