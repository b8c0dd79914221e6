/*
 * Shows a packed battery-change timestamp as its raw decimal number, with a readable date and time
 * as the comment.
 */
using Optional;

namespace CLIQAPIBasicCommands.Diagnostics.Entity.Converter
{
    public class BatteryCliqDateTimeEntityFieldConverter : IEntityFieldConverter
    {
        public ValueEntityWithOptionalComment Convert<T>(T entity)
        {
            var value = EntityValueConverter.GetValue<T, int>(entity);
            return ConvertCliqBinaryDate(value);
        }

        private static ValueEntityWithOptionalComment ConvertCliqBinaryDate(int binaryDateTime)
        {
            // The upper 16 bits hold the day count and the lower 16 bits the minutes, e.g.
            // 0x0002003C gives day 2 (2000-01-02) at 60 minutes (01:00).
            var highestTwoBytes = GetTwoHighestBytes();
            var lowestTwoBytes = GetTwoLowestBytes();
            var dateTimeString = CliqDateTimeConverter.ConvertCliqDateTimeToDateTimeString(highestTwoBytes, lowestTwoBytes);
            var result = ("Date of battery change: " +  dateTimeString).SomeNotNull();
            return new ValueEntityWithOptionalComment(binaryDateTime.ToString(), result);

            ushort GetTwoHighestBytes()
            {
                // The ushort cast keeps only the 16 bits that held the date, whatever the shift
                // brings in from the sign.
                return (ushort)(binaryDateTime >> 16);
            }

            ushort GetTwoLowestBytes()
            {
                return (ushort)(binaryDateTime & 0xffff);
            }
        }
    }
}
