/*
 * Shows a short ASIC code as its raw number, with the ASIC type name as the comment.
 */
using Optional;
using OnlineSOs.Enumerations.ASIC;
using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace CLIQAPIBasicCommands.Diagnostics.Entity.Converter
{
    public class AsicVersionConverter : IEntityFieldConverter
    {
        public ValueEntityWithOptionalComment Convert<T>(T entity)
        {
            var source = EntityValueConverter.GetValue<T, short>(entity);
            var from = source.ToString();
            string to;
            // 0 maps to ASIC1 and 1 to ASIC2; every other value gets the comment "Unknown", so a
            // comment is always present.
            switch (source)
            {
                case 0:
                    to = ASICTypeSO.ASIC1.ToString();
                    break;
                case 1:
                    to = ASICTypeSO.ASIC2.ToString();
                    break;
                default:
                    to = "Unknown";
                    break;
            }

            return new ValueEntityWithOptionalComment(from, to.Some());
        }
    }
}
