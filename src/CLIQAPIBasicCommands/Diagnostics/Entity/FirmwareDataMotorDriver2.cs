/*
 * Firmware timing for a cylinder whose driver gives each pulse its own length: six pulse lengths
 * and five delay lengths. It also holds the pulse and try counts, the delay between tries and the
 * low-force tail. The class only stores the constructor values. Display text and order come from
 * the EntityName attributes, with the shared labels taken from CylinderFirmwareDataEntity.
 */
namespace CLIQAPIBasicCommands.Diagnostics.Entity
{
    using Attribute;

    public class FirmwareDataMotorDriver2 : CylinderFirmwareDataEntity
    {
        /// <summary>
        /// Argument order differs from the other two layouts: numberOfTries comes before the pulse
        /// lengths here. Every argument is a short, so swapping two of them still compiles and
        /// silently shows wrong values.
        /// </summary>
        public FirmwareDataMotorDriver2(
            short motorDriver,
            short motorDirection,
            short numberOfPulses,
            short numberOfTries,
            short pulseLength1,
            short pulseLength2,
            short pulseLength3,
            short pulseLength4,
            short pulseLength5,
            short pulseLength6,
            short delayBetweenTries,
            short delayLength1,
            short delayLength2,
            short delayLength3,
            short delayLength4,
            short delayLength5,
            short lowForceTailLength)
            : base(motorDriver, motorDirection)
        {
            NumberOfPulses = numberOfPulses;
            NumberOfTries = numberOfTries;
            PulseLength1 = pulseLength1;
            PulseLength2 = pulseLength2;
            PulseLength3 = pulseLength3;
            PulseLength4 = pulseLength4;
            PulseLength5 = pulseLength5;
            PulseLength6 = pulseLength6;
            DelayBetweenTries = delayBetweenTries;
            DelayLength1 = delayLength1;
            DelayLength2 = delayLength2;
            DelayLength3 = delayLength3;
            DelayLength4 = delayLength4;
            DelayLength5 = delayLength5;
            LowForceTailLength = lowForceTailLength;
        }

        /// <summary>
        /// This layout uses its own label text, stating a range of 1-6 to match the six pulse
        /// length fields, instead of NumberOfPulsesField.
        /// </summary>
        [EntityName("Number of pulses in each try (1-6) (ms)")]
        public short NumberOfPulses { get; }

        [EntityName(NumberOfTriesField)]
        public short NumberOfTries { get; }

        [EntityName("Length of pulse 1 (ms)")]
        public short PulseLength1 { get; }

        [EntityName("Length of pulse 2 (ms)")]
        public short PulseLength2 { get; }

        [EntityName("Length of pulse 3 (ms)")]
        public short PulseLength3 { get; }

        [EntityName("Length of pulse 4 (ms)")]
        public short PulseLength4 { get; }

        [EntityName("Length of pulse 5 (ms)")]
        public short PulseLength5 { get; }

        [EntityName("Length of pulse 6 (ms)")]
        public short PulseLength6 { get; }

        [EntityName(DelayBetweenTriesField)]
        public short DelayBetweenTries { get; }

        /// <summary>
        /// There are five delay lengths, one fewer than the pulse lengths.
        /// </summary>
        [EntityName("Length of delay 1 (ms)")]
        public short DelayLength1 { get; }

        [EntityName("Length of delay 2 (ms)")]
        public short DelayLength2 { get; }

        [EntityName("Length of delay 3 (ms)")]
        public short DelayLength3 { get; }

        [EntityName("Length of delay 4 (ms)")]
        public short DelayLength4 { get; }

        [EntityName("Length of delay 5 (ms)")]
        public short DelayLength5 { get; }

        /// <summary>
        /// Per the shared label, 0 disables the low-force tail.
        /// </summary>
        [EntityName(LowForceTailField)]
        public short LowForceTailLength { get; }
    }
}
