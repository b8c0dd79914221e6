/*
 * Header entry for one key or cylinder in a lockchart matrix, carrying an identity, a display
 * name, a marking and at most one kind of programming state. The factories set the identity type
 * and fill exactly one of the two state options, while the protected constructor lets
 * GroupLockchartHeaderItemDto pass neither. Name, Marking and the states are settable so
 * LockchartMatrixFragmentDto can merge updates into the stored instance.
 */
using Optional;
using Optional.Collections;

namespace OnlineSOs.Entities.Lockchart
{
    public class LockchartHeaderItemDto
    {
        public HeaderElementIdentityDto Identity { get; }

        public string Name { get; set; }

        public string Marking { get; set; }

        public Option<KeyElementStateDto> KeyProgrammingState { get; set; }

        public Option<CylinderElementStateDto> CylinderProgrammingState { get; set; }

        public static LockchartHeaderItemDto ForKey(int id, string name, KeyElementStateDto elementState, string marking) =>
            new LockchartHeaderItemDto(new HeaderElementIdentityDto(LockchartElementType.Key, id), name, elementState.Some(), Option.None<CylinderElementStateDto>(), marking);

        public static LockchartHeaderItemDto ForCylinder(int id, string name, CylinderElementStateDto elementState, string marking) =>
            new LockchartHeaderItemDto(new HeaderElementIdentityDto(LockchartElementType.Cylinder, id), name, Option.None<KeyElementStateDto>(), elementState.Some(), marking);

        protected LockchartHeaderItemDto(HeaderElementIdentityDto identity, string name, Option<KeyElementStateDto> keyProgrammingState, Option<CylinderElementStateDto> cylinderProgrammingState, string marking)
        {
            Identity = identity;
            Name = name;
            KeyProgrammingState = keyProgrammingState;
            CylinderProgrammingState = cylinderProgrammingState;
            Marking = marking;
        }

        /// <summary>
        /// Returns the key state if present, else the cylinder state, else None, so if both were
        /// set the key state would win.
        /// </summary>
        public Option<ElementStateDto> GetProgrammingState()
        {
            return KeyProgrammingState.Map(s => (ElementStateDto) s)
                .Else(CylinderProgrammingState.Map(s => (ElementStateDto) s))
                .Else(Option.None<ElementStateDto>());
        }
    }
}
