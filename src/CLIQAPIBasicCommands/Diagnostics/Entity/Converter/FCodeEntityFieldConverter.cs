/*
 * Shows an F-code as hex with its English name as the comment, mapped through three conversion
 * steps.
 */
using CLIQAPI.Utils.Conversions;
using Conversions.BRISANIA.CLIQAPI;
using Conversions.BRISANIA.General;
using Optional;
using System;
using System.Runtime.CompilerServices;

namespace CLIQAPIBasicCommands.Diagnostics.Entity.Converter
{
    public class FCodeEntityFieldConverter : IEntityFieldConverter
    {
        public ValueEntityWithOptionalComment Convert<T>(T entity)
        {
            // The short is cut to its low byte, e.g. 0x0105 becomes 5, and both value and comment
            // use that byte.
            var fcode = (byte)EntityValueConverter.GetValue<T, short>(entity);
            var comment =
                CLIQFCodeConversions.CLIQFCodeToString(
                    CLIQAPIWrapperConversions.CLIQAPIFCodeToFCode(CLIQAPIConversions.ByteToCLIQAPIFCode(fcode)),
                    Strings.CliqUserLanguageProfile.English).SomeNotNull();
            return new ValueEntityWithOptionalComment($"0x{fcode:X}", comment);
        }
    }
}
