/*
 * Key-only hardware configuration fields that HardwareConfigurationDataEntity.Create fills for any
 * port other than Cylinder. Flag fields are shown as Mounted or Not mounted, or as Enabled or
 * Disabled, using the base class constants.
 */
namespace CLIQAPIBasicCommands.Diagnostics.Entity
{
    using Attribute;
    using Converter;

    public class KeyHardwareConfigurationDataEntity : HardwareConfigurationDataEntity
    {
        [EntityName("Quartz")]
        [BoolToStringConverter(Mounted, NotMounted)]
        public bool Quartz { get; set; }

        /// <summary>
        /// Holds bits 0-4 of the second configuration byte, so its range is 0-31.
        /// </summary>
        [EntityName("Indications")]
        [EntityConverter(typeof(IndicationConfigurationConverter))]
        public byte Indications { get; set; }

        [EntityName("BLE Key")]
        [BoolToStringConverter(Enabled, Disabled)]
        public bool BleKey { get; set; }

        [EntityName("Sensor for BLE")]
        [BoolToStringConverter(Enabled, Disabled)]
        public bool BleSensor { get; set; }

        [EntityName("Push button for BLE")]
        [BoolToStringConverter(Enabled, Disabled)]
        public bool BlePushButton { get; set; }

        /// <summary>
        /// Unlike the other flags, this one has no BoolToStringConverter, so it is not mapped to
        /// the Enabled and Disabled texts.
        /// </summary>
        [EntityName("Key will do time reset at every POR")]
        public bool TimeReset { get; set; }

        [EntityName("Common anode LEDs")]
        [BoolToStringConverter(Mounted, NotMounted)]
        public bool CommonAnodeLed { get; set; }
    }
}
