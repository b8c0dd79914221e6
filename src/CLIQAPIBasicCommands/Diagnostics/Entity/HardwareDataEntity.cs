/*
 * Wraps the ASIC version word read at hardware data index 5. It is shown through
 * AsicVersionConverter rather than as the raw short.
 */
namespace CLIQAPIBasicCommands.Diagnostics.Entity
{
    using Attribute;
    using Converter;

    [EntityHeader("RdHwData - index 5")]
    [EntitySubheader("Read the hardware data ASIC2")]
    public class HardwareDataEntity
    {
        public HardwareDataEntity(short hardwareData)
        {
            HardwareData = hardwareData;
        }

        [EntityName("ASIC version")]
        [EntityConverter(typeof(AsicVersionConverter))]
        public short HardwareData { get; }
    }
}
