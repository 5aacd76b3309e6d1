/*
 * Maps the Instruction entity type of RenmevikModel onto an Entity Framework EntityObject holding
 * an integer key and a required text value. It has no navigation properties, and both setters
 * report changes to the context around the field write.
 */
using System.Data.Objects.DataClasses;

namespace QuaraDor.Business
{
    #region Contexts
    
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="RenmevikModel", Name="Instruction")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class Instruction : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new Instruction object.
        /// </summary>
        /// <param name="instructionId">Initial value of the InstructionId property.</param>
        /// <param name="instructionText">Initial value of the InstructionText property.</param>
        public static Instruction CreateInstruction(global::System.Int32 instructionId, global::System.String instructionText)
        {
            // Creates a detached instruction; passing a null instructionText throws at the
            // InstructionText assignment.
            Instruction instruction = new Instruction();
            instruction.InstructionId = instructionId;
            instruction.InstructionText = instructionText;
            return instruction;
        }

        #endregion

        #region Primitive Properties
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 InstructionId
        {
            get
            {
                return _InstructionId;
            }
            set
            {
                // A same-value key assignment is skipped before any change is reported.
                if (_InstructionId != value)
                {
                    ReportPropertyChanging("InstructionId");
                    _InstructionId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("InstructionId");
                }
            }
        }
        private global::System.Int32 _InstructionId;

        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String InstructionText
        {
            get
            {
                return _InstructionText;
            }
            set
            {
                ReportPropertyChanging("InstructionText");
                // The false argument makes null invalid, so SetValidValue throws a
                // ConstraintException and the old text stays in the field.
                _InstructionText = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("InstructionText");
            }
        }
        private global::System.String _InstructionText;
        #endregion

    }

    #endregion
    
}
