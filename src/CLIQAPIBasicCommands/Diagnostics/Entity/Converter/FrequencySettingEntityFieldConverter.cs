/*
 * Splits a short frequency setting into two parts and reports them in a comment beside the raw
 * number: the low four bits and everything above them.
 */
using Optional;

namespace CLIQAPIBasicCommands.Diagnostics.Entity.Converter
{
    public class FrequencySettingEntityFieldConverter : IEntityFieldConverter
    {
        public ValueEntityWithOptionalComment Convert<T>(T entity)
        {
            return ConvertFrequency(EntityValueConverter.GetValue<T, short>(entity));
        }

        private static ValueEntityWithOptionalComment ConvertFrequency(short frequency)
        {      
            ushort GetFourHighestBites()
            {
               // The shift keeps all bits above the low four, not only four of them.
               return (ushort) (frequency >> 4);
            }
            ushort GetFourLowestBites()
            {
                return (ushort) (frequency & 0xF); // 0x0F is the mask
            }
            ushort highFrequency = GetFourHighestBites();
            // For 37 (0x25) the comment reads low 5 and high 2.
            ushort lowFrequency = GetFourLowestBites();
            Option<string> frequencyComment = ($"Low-frequency setting (OBFS): {lowFrequency}  " +
                                              $"High-frequency setting (OHFS): {highFrequency}").SomeNotNull();
            return new ValueEntityWithOptionalComment(frequency.ToString(), frequencyComment);
        }
    }
}
