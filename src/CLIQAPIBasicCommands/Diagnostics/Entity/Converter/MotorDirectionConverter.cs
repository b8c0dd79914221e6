/*
 * Shows a motor direction code as its number with a direction name as the comment.
 */
using Optional;
using Types.ElectronicProducts.ElectronicProductList;
using System;
using System.Runtime.CompilerServices;

namespace CLIQAPIBasicCommands.Diagnostics.Entity.Converter
{
    public class MotorDirectionConverter : IEntityFieldConverter
    {
        public ValueEntityWithOptionalComment Convert<T>(T entity)
        {
            var value = EntityValueConverter.GetValue<T, short>(entity);
            string comment;
            // 0 is Clockwise and 1 CounterClockwise; other values still get a comment, "Unknown".
            switch (value)
            {
                case 0:
                    comment = MotorDirectionType.Clockwise.ToString();
                    break;
                case 1:
                    comment = MotorDirectionType.CounterClockwise.ToString();
                    break;
                default:
                    comment = "Unknown";
                    break;
            }

            return new ValueEntityWithOptionalComment(value.ToString(), comment.Some());
        }
    }
}
