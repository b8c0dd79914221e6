/*
 * Cylinder-only hardware configuration fields that HardwareConfigurationDataEntity.Create fills
 * when the port is a cylinder. The Enabled and Disabled texts are the base class constants.
 */
namespace CLIQAPIBasicCommands.Diagnostics.Entity
{
    using Attribute;
    using Converter;

    public class CylinderHardwareConfigurationDataEntity : HardwareConfigurationDataEntity
    {
        [EntityName("External Motor Switch")]
        [BoolToStringConverter(Enabled, Disabled)]
        public bool ExternalMotorSwitch { get; set; }

        /// <summary>
        /// Holds bits 5-7 of the second configuration byte, so its range is 0-7.
        /// </summary>
        [EntityName("BigCap configuration")]
        [EntityConverter(typeof(BigCapConfigurationConverter))]
        public byte BigCapConfiguration { get; set; }
    }
}
