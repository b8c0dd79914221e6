/*
 * Shows a communication port as its English name from ComSecPortConversions, with no comment.
 */
using Conversions.BRISANIA.Authentication;
using System;
using System.Runtime.CompilerServices;

namespace CLIQAPIBasicCommands.Diagnostics.Entity.Converter
{
    public class CliqPortEntityFieldConverter : IEntityFieldConverter
    {
        public ValueEntityWithOptionalComment Convert<T>(T entity)
        {
            var cliqPort = EntityValueConverter.GetValue<T, CLIQAPI.Types.Communication.CLIQAPIPDPort>(entity);
            return ConvertCliqPort(cliqPort);
        }

        private static ValueEntityWithOptionalComment ConvertCliqPort(CLIQAPI.Types.Communication.CLIQAPIPDPort cliqPort)
        {
            // The returned string becomes a value with no comment through the implicit conversion
            // on ValueEntityWithOptionalComment.
            return ComSecPortConversions.CLIQAPIPDPortToString(cliqPort, Strings.CliqUserLanguageProfile.English);
        }
    }
}
