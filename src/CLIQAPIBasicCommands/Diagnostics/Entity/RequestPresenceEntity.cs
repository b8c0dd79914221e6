/*
 * Immutable record of the presence response: seven fields set once by the constructor, with a
 * report header and subheader on the class. Only the factory code and the number string name a
 * converter type; the remaining five fields carry just a display name.
 */
using CLIQAPIBasicCommands.Diagnostics.Entity.Attribute;
using CLIQAPIBasicCommands.Diagnostics.Entity.Converter;

namespace CLIQAPIBasicCommands.Diagnostics.Entity
{
    [EntityHeader("ReqPres")]
    [EntitySubheader("Request for presence")]
    public class RequestPresenceEntity
    {
        [EntityName("Mode")]
        public short Mode { get; }

        [EntityName("Factory code")]
        [EntityConverter(typeof(FactoryCodeEntityFieldConverter))]
        public short AaCode { get; }

        /// <summary>
        /// The string is rendered through the CYMENEX-specific converter.
        /// </summary>
        [EntityName("CYMENEX number")]
        [EntityConverter(typeof(CymenexStringEntityFieldConverter))]
        public string Cymenex { get; }

        /// <summary>
        /// Labelled as the component type, though it is stored as a single raw byte.
        /// </summary>
        [EntityName("Component type")]
        public byte FCode { get; }

        [EntityName("Group number")]
        public int GroupNumber { get; }

        [EntityName("Unit number in the group")]
        public int UnitNumber { get; }

        [EntityName("Time zone offset (V2)")]
        public short Offset { get; }

        /// <summary>
        /// Parameters follow the property order, so positional callers pass the mode first and the
        /// offset last.
        /// </summary>
        public RequestPresenceEntity(short mode, short aaCode, string cymenex, byte fCode, int groupNumber, int unitNumber, short offset)
        {
            Mode = mode;
            AaCode = aaCode;
            Cymenex = cymenex;
            FCode = fCode;
            GroupNumber = groupNumber;
            UnitNumber = unitNumber;
            Offset = offset;
        }
    }
}
