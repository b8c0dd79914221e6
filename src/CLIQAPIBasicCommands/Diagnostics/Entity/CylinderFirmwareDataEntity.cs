/*
 * Holds the motor driver and motor direction values that the cylinder firmware layouts share. It
 * also defines display labels that the FirmwareDataMotorDriver subclasses reuse, so those fields
 * read the same in every layout.
 */
namespace CLIQAPIBasicCommands.Diagnostics.Entity
{
    using Attribute;
    using Converter;

    public class CylinderFirmwareDataEntity : FirmwareDataEntity
    {
        /// <summary>
        /// These labels are protected so subclasses can use them, and const because attribute
        /// arguments must be compile-time constants.
        /// </summary>
        protected const string LowForceTailField = "LowForceTail length (ms) (0=disabled)";
        protected const string DelayBetweenTriesField = "Delay between tries (ms)";
        protected const string NumberOfPulsesField = "Number of pulses in each try";
        protected const string NumberOfTriesField = "Number of tries";

        public CylinderFirmwareDataEntity(short motorDriver, short motorDirection)
        {
            MotorDriver = motorDriver;
            MotorDirection = motorDirection;
        }

        [EntityName("Motor driver")]
        public short MotorDriver { get; }

        /// <summary>
        /// The direction is displayed through MotorDirectionConverter rather than as the raw
        /// number.
        /// </summary>
        [EntityName("Motor direction")]
        [EntityConverter(typeof(MotorDirectionConverter))]
        public short MotorDirection { get; }
    }
}
