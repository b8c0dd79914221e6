/*
 * Decodes four hardware configuration bytes into a display entity and picks a cylinder or key
 * subtype from the port. The base class holds the fields both subtypes share and the label
 * constants they use. Create reads single bits with BitArray and multi-bit fields with modulo and
 * shift arithmetic, then fills the chosen subtype in an object initializer. The four raw bytes are
 * kept as well, shown through a summary converter.
 */
namespace CLIQAPIBasicCommands.Diagnostics.Entity
{
    using System.Collections;
    using Attribute;
    using CLIQAPI.Types.Communication;
    using Converter;

    [EntityHeader("RdHwData - index 2")]
    [EntitySubheader("Hardware configuration data ASIC2")]
    public class HardwareConfigurationDataEntity : IHardwareConfigurationDataFactory
    {
        /// <summary>
        /// Protected constants so that subclass attributes can use them as compile-time arguments.
        /// </summary>
        protected const string NotMounted = "Not mounted";
        protected const string Mounted = "Mounted";
        protected const string Enabled = "Enabled";
        protected const string Disabled = "Disabled";

        [EntityName("Hardware configuration data")]
        [EntityConverter(typeof(ByteArraySummaryConverter))]
        public byte[] RawData { get; set; }

        [EntityName("I2C Device ID")]
        public int DeviceId { get; set; }

        [EntityName("External memory size")]
        [EntityConverter(typeof(ExternalMemorySizeConverter))]
        public byte ExternalMemorySize { get; set; }

        /// <summary>
        /// Create uses no instance state, so any instance can act as the factory. Every port other
        /// than Cylinder yields a key entity.
        /// </summary>
        public HardwareConfigurationDataEntity Create(
            CLIQAPIPDPort elementType,
            byte hardwareConfigurationData0,
            byte hardwareConfigurationData1,
            byte hardwareConfigurationData2,
            byte hardwareConfigurationData3)
        {
            // BitArrays over the four input bytes in order, each with index 0 as the lowest bit.
            // The cylinder branch reads only byte10Bits, and the key branch reads byte9Bits,
            // byte11Bits and byte12Bits.
            var byte9Bits = new BitArray(new[] { hardwareConfigurationData0 });
            var byte10Bits = new BitArray(new[] { hardwareConfigurationData1 });
            var byte11Bits = new BitArray(new[] { hardwareConfigurationData2 });
            var byte12Bits = new BitArray(new[] { hardwareConfigurationData3 });
            var rawData = new[]
            {
                hardwareConfigurationData0,
                hardwareConfigurationData1,
                hardwareConfigurationData2,
                hardwareConfigurationData3
            };

            // Both branches keep bits 0-5 of byte 0 as DeviceId via % 0x40 (0xC5 gives 5) and bits
            // 0-1 of byte 2 as ExternalMemorySize via % 4. For cylinders, >> 5 keeps bits 5-7 of
            // byte 1, so 0xA0 gives 5; for keys, % 0x20 keeps bits 0-4 of byte 1. Each result is
            // below 256, so Convert.ToByte does not overflow.
            return elementType == CLIQAPIPDPort.Cylinder
                ? new CylinderHardwareConfigurationDataEntity
                {
                    // BIT0-BIT5 (0x3F)
                    RawData = rawData,
                    DeviceId = hardwareConfigurationData0 % 0x40,

                    // BIT0
                    ExternalMotorSwitch = byte10Bits[0],

                    // BIT5-BIT7
                    BigCapConfiguration = System.Convert.ToByte(hardwareConfigurationData1 >> 5),
                    
                    // BIT0-BIT1
                    ExternalMemorySize = System.Convert.ToByte(hardwareConfigurationData2 % 4)
                }
                : new KeyHardwareConfigurationDataEntity
                {
                    // BIT0-BIT5 (0x3F)
                    RawData = rawData,
                    DeviceId = hardwareConfigurationData0 % 0x40,

                    // BIT6 (0x40)
                    Quartz = byte9Bits[6],

                    // BIT7 (0x80)
                    CommonAnodeLed = byte9Bits[7],

                    // BIT0-BIT4
                    Indications = System.Convert.ToByte(hardwareConfigurationData1 % 0x20),

                    // BIT0-BIT1
                    ExternalMemorySize = System.Convert.ToByte(hardwareConfigurationData2 % 4),
                    
                    // BIT4
                    BleKey = byte11Bits[4],
                
                    // BIT5
                    BleSensor = byte11Bits[5],

                    // BIT6
                    BlePushButton = byte11Bits[6],

                    // BIT0
                    TimeReset = byte12Bits[0]
                };
        }
    }
}
