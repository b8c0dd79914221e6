/*
 * Immutable record of the version response: thirteen fields set once by the constructor, with a
 * report header and subheader on the class. Each field either names a converter type, carries only
 * a fixed explanatory comment, or, like the serial number, has just a display name.
 */
using CLIQAPIBasicCommands.Diagnostics.Entity.Attribute;
using CLIQAPIBasicCommands.Diagnostics.Entity.Converter;

namespace CLIQAPIBasicCommands.Diagnostics.Entity
{
    [EntityHeader("ReqVer")]
    [EntitySubheader("Request version information")]
    public class RequestVersionEntity
    {
        [EntityName("FW F code")]
        [EntityConverter(typeof(FCodeEntityFieldConverter))]
        public short FCode { get; }

        [EntityName("FW AA code")]
        [EntityConverter(typeof(FactoryCodeEntityFieldConverter))]
        public short AaCode { get; }

        [EntityName("FW flavor code")]
        [EntityConverter(typeof(FlavorCodeEntityConverter))]
        public short FlavorCode { get; }

        [EntityName("Standard version")]
        [EntityConverter(typeof(VersionConverter))]
        public short StandardVersion { get; }

        /// <summary>
        /// EntityComment renders the value's own text with this fixed comment beside it.
        /// </summary>
        [EntityName("FW version stamp")]
        [EntityComment("Incremental version stamp")]
        public short VersionStamp { get; }

        [EntityName("Board number")]
        [EntityConverter(typeof(PcbVersionEntityFieldConverter))]
        public short BoardNumber { get; }

        [EntityName("Board version")]
        [EntityConverter(typeof(CircuitBoardVersionEntityFieldConverter))]
        public short BoardVersion { get; }

        /// <summary>
        /// Codes 1 to 3 get a name comment from the manufacturer converter, and other codes read
        /// "Unknown".
        /// </summary>
        [EntityName("Board manufacturer")]
        [EntityConverter(typeof(ManufacturerEntityFieldConverter))]
        public short BoardManufacturer { get; }

        [EntityName("CV code")]
        [EntityComment("Code indicating the component values/versions used")]
        public short CvCode { get; }

        [EntityName("CA code")]
        [EntityComment("Code indicating the components assembled")]
        public short CaCode { get; }

        [EntityName("Board test date stamp")]
        [EntityConverter(typeof(BoardTestDataEntityFieldConverter))]
        public short BoardTestDateStamp { get; }

        /// <summary>
        /// Marked reserved, but the value is still carried.
        /// </summary>
        [EntityName("HW data")]
        [EntityComment("Reserved")]
        public short HwData { get; }

        [EntityName("Element serial number")]
        public int SerialNumber { get; }

        /// <summary>
        /// Parameter order differs from property order: cvCode comes before boardManufacturer, so
        /// positional callers must follow this list, not the declarations above.
        /// </summary>
        public RequestVersionEntity(short fCode, short aaCode, short flavorCode, short standardVersion, short versionStamp, short boardNumber, short boardVersion, short cvCode, short boardManufacturer,
            short caCode, short boardTestDateStamp, short hwData, int serialNumber)
        {
            FCode = fCode;
            AaCode = aaCode;
            FlavorCode = flavorCode;
            StandardVersion = standardVersion;
            VersionStamp = versionStamp;
            BoardNumber = boardNumber;
            BoardVersion = boardVersion;
            CvCode = cvCode;
            CaCode = caCode;
            BoardTestDateStamp = boardTestDateStamp;
            HwData = hwData;
            SerialNumber = serialNumber;
            // Assigned last, out of parameter order; each assignment goes by name, so the order
            // here has no effect.
            BoardManufacturer = boardManufacturer;
        }
    }
}
