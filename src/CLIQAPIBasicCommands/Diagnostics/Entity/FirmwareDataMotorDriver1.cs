/*
 * Firmware timing for a cylinder using the first motor driver layout. It holds a count of pulses
 * per try with one shared pulse length and delay between pulses, a number of tries separated by a
 * delay, and a low-force tail length. Shared labels come from the base class constants, and every
 * time value is labelled in milliseconds.
 */
namespace CLIQAPIBasicCommands.Diagnostics.Entity
{
    using Attribute;

    public class FirmwareDataMotorDriver1 : CylinderFirmwareDataEntity
    {
        /// <summary>
        /// All values are stored as given; motorDriver and motorDirection go to the base
        /// constructor.
        /// </summary>
        public FirmwareDataMotorDriver1(
            short motorDriver,
            short motorDirection,
            short numberOfPulses,
            short pulseLength,
            short delayBetweenPulses,
            short numberOfTries,
            short delayBetweenTries,
            short lowForceTailLength)
            : base(motorDriver, motorDirection)
        {
            NumberOfPulses = numberOfPulses;
            PulseLength = pulseLength;
            DelayBetweenPulses = delayBetweenPulses;
            NumberOfTries = numberOfTries;
            DelayBetweenTries = delayBetweenTries;
            LowForceTailLength = lowForceTailLength;
        }

        [EntityName(NumberOfPulsesField)]
        public short NumberOfPulses { get; }

        [EntityName("Pulse length (ms)")]
        public short PulseLength { get; }

        [EntityName("Delay between pulses (ms)")]
        public short DelayBetweenPulses { get; }

        [EntityName(NumberOfTriesField)]
        public short NumberOfTries { get; }

        [EntityName(DelayBetweenTriesField)]
        public short DelayBetweenTries { get; }

        /// <summary>
        /// Per its label, a value of 0 disables the low-force tail.
        /// </summary>
        [EntityName(LowForceTailField)]
        public short LowForceTailLength { get; }
    }
}
