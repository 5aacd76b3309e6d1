/*
 * ContinentCount is an Entity Framework entity, derived from EntityObject, that holds a 64-bit
 * key, a ContinentId number and a UsageDate, plus a link to one Continent. Every scalar setter
 * follows one sequence: partial Changing hook, ReportPropertyChanging, store through
 * StructuralObject.SetValidValue, ReportPropertyChanged, partial Changed hook. This lets the
 * change tracker and any property-change listeners see each write. Continent and
 * ContinentReference are two views of one EntityReference owned by the inherited
 * RelationshipManager under the FK_ContinentCounts_Continents association. The static factory
 * fills the three non-nullable scalars in one call.
 */
namespace QuaraDor.Business {
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="RenmevikModel", Name="ContinentCount")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class ContinentCount : global::System.Data.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Create a new ContinentCount object.
        /// </summary>
        /// <param name="continentCountId">Initial value of the ContinentCountId property.</param>
        /// <param name="continentId">Initial value of the ContinentId property.</param>
        /// <param name="usageDate">Initial value of the UsageDate property.</param>
        public static ContinentCount CreateContinentCount(global::System.Int64 continentCountId, global::System.Int32 continentId, global::System.DateTime usageDate) {
            // Builds a detached instance with only the three non-nullable scalars, leaving
            // Continent unset. The key goes through its guarded setter, so passing 0 (the field's
            // default) skips every hook and notification and the key just stays 0. Passing 42 runs
            // the full sequence.
            ContinentCount continentCount = new ContinentCount();
            continentCount.ContinentCountId = continentCountId;
            continentCount.ContinentId = continentId;
            continentCount.UsageDate = usageDate;
            return continentCount;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 ContinentCountId {
            get {
                return _ContinentCountId;
            }
            set {
                // Only the key setter compares before writing, so assigning the value it already
                // holds does nothing at all. A different value is reported as a key change, which
                // Entity Framework can refuse on an entity it is tracking.
                if (_ContinentCountId != value) {
                    // The Changing hook runs while the old key is still in the field. If no
                    // partial implementation exists, the compiler removes the call.
                    OnContinentCountIdChanging(value);
                    ReportPropertyChanging("ContinentCountId");
                    _ContinentCountId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ContinentCountId");
                    OnContinentCountIdChanged();
                }
            }
        }
        private global::System.Int64 _ContinentCountId;
        partial void OnContinentCountIdChanging(global::System.Int64 value);
        partial void OnContinentCountIdChanged();
        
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
                // Unlike the key, this setter has no equality check. Writing the same number again
                // still runs both hooks and both Report calls, so the tracker records a change for
                // ContinentId. The setter stores only the number and does not touch
                // ContinentReference.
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
        public global::System.DateTime UsageDate {
            get {
                return _UsageDate;
            }
            set {
                // Also unguarded. DateTime cannot be null, so an instance that is never assigned
                // keeps default(DateTime) until a value is set.
                OnUsageDateChanging(value);
                ReportPropertyChanging("UsageDate");
                _UsageDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UsageDate");
                OnUsageDateChanged();
            }
        }
        private global::System.DateTime _UsageDate;
        partial void OnUsageDateChanging(global::System.DateTime value);
        partial void OnUsageDateChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("RenmevikModel", "FK_ContinentCounts_Continents", "Continent")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Continent Continent {
            get {
                // EntityObject implements the relationship manager through the
                // IEntityWithRelationships interface, hence the cast. The getter, the setter and
                // ContinentReference all pass the same association name and role strings, so they
                // address one reference, and those strings must match the model.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Continent>("RenmevikModel.FK_ContinentCounts_Continents", "Continent").Value;
            }
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Continent>("RenmevikModel.FK_ContinentCounts_Continents", "Continent").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Continent> ContinentReference {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Continent>("RenmevikModel.FK_ContinentCounts_Continents", "Continent");
            }
            set {
                // A null assignment is ignored, so the manager keeps its existing reference. A
                // non-null one, such as data-contract deserialisation supplies, is bound in with
                // InitializeRelatedReference. Browsable(false) hides the reference from property
                // grids, while DataMember still serialises it.
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Continent>("RenmevikModel.FK_ContinentCounts_Continents", "Continent", value);
                }
            }
        }
    }
    
    #endregion
    
}
