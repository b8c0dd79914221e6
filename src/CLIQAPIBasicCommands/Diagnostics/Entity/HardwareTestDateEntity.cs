/*
 * Wraps the 16-bit hardware test date read at hardware data index 3. It is shown through
 * CliqDateEntityConverter rather than as a plain number.
 */
namespace CLIQAPIBasicCommands.Diagnostics.Entity
{
    using Attribute;
    using Converter;

    [EntityHeader("RdHwData - index 3")]
    [EntitySubheader("Read the hardware test date ASIC2")]
    public class HardwareTestDateEntity
    {
        public HardwareTestDateEntity(ushort hardwareTestDate)
        {
            HardwareTestDate = hardwareTestDate;
        }

        [EntityName("Hardware test date")]
        [EntityConverter(typeof(CliqDateEntityConverter))]
        public ushort HardwareTestDate { get; }
    }
}
