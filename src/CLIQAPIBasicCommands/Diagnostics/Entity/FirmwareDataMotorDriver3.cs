/*
 * Firmware timing for the third cylinder motor driver layout. It has the same fields in the same
 * order as FirmwareDataMotorDriver1, but the pulse length and the delay between pulses are
 * labelled in tenths of a millisecond.
 */
namespace CLIQAPIBasicCommands.Diagnostics.Entity
{
    using Attribute;

    public class FirmwareDataMotorDriver3 : CylinderFirmwareDataEntity
    {
        /// <summary>
        /// Arguments are only stored, in the same order as FirmwareDataMotorDriver1; only the units
        /// and the tries label differ.
        /// </summary>
        public FirmwareDataMotorDriver3(
            short motorDriver,
            short motorDirection,
            short numberOfPulses,
            short pulseLength,
            short delayBetweenPulses,
            short amountOfTries,
            short delayBetweenTries,
            short lowForceTailLength)
            : base(motorDriver, motorDirection)
        {
            NumberOfPulses = numberOfPulses;
            PulseLength = pulseLength;
            DelayBetweenPulses = delayBetweenPulses;
            AmountOfTries = amountOfTries;
            DelayBetweenTries = delayBetweenTries;
            LowForceTailLength = lowForceTailLength;
        }

        [EntityName(NumberOfPulsesField)]
        public short NumberOfPulses { get; }

        /// <summary>
        /// The value is stored raw and the label marks units of 0.1 ms, so 25 means 2.5 ms.
        /// </summary>
        [EntityName("Pulse length (*0.1 ms)")]
        public short PulseLength { get; }

        [EntityName("Delay between pulses (*0.1 ms)")]
        public short DelayBetweenPulses { get; }

        /// <summary>
        /// Uses its own 'Amount of tries' label instead of the shared NumberOfTriesField.
        /// </summary>
        [EntityName("Amount of tries")]
        public short AmountOfTries { get; }

        [EntityName(DelayBetweenTriesField)]
        public short DelayBetweenTries { get; }

        [EntityName(LowForceTailField)]
        public short LowForceTailLength { get; }
    }
}
