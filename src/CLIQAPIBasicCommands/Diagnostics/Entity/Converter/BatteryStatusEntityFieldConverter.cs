/*
 * Renders a short battery reading as its raw number plus a voltage comment computed by a linear
 * formula.
 */
using System;
using Optional;

namespace CLIQAPIBasicCommands.Diagnostics.Entity.Converter
{
    public class BatteryStatusEntityFieldConverter : IEntityFieldConverter
    {
        public ValueEntityWithOptionalComment Convert<T>(T entity)
        {
            return ConvertBatteryStatus(EntityValueConverter.GetValue<T, short>(entity));
        }

        private static ValueEntityWithOptionalComment ConvertBatteryStatus(short batteryStatus)
        {
            // A reading of 16 gives about 2.44 + 0.62 = 3.06, which the invariant format below
            // prints as "3.06V"; a reading of zero prints "2.44V".
            float calculatedVoltageValue = 2.44f + 0.6199999f * (batteryStatus / 16f);
            Option<string> voltageComment = FormattableString.Invariant($"{calculatedVoltageValue:##.##}V").SomeNotNull();
            return new ValueEntityWithOptionalComment(batteryStatus.ToString(), voltageComment);
        }
    }
}
