/*
 * Converts an entity that must be a short factory code into company text from
 * CompanyCodeToTextConverter, using a byte cast and the default user language profile.
 */
using CLIQAPIBasicCommands.Diagnostics.Entity.Converter;
using Conversions.BRISANIA.CLIQAPI;
using Strings;

namespace CLIQAPIBasicCommands.Diagnostics.Entity.Converter
{
    public class FactoryCodeEntityConverter : IEntityFieldConverter
    {
        public ValueEntityWithOptionalComment Convert<T>(T entity)
        {
            var factoryCode = EntityValueConverter.GetValue<T, short>(entity);
            return CompanyCodeToTextConverter.Convert((byte) factoryCode, CliqUserLanguageProfile.Default);
        }
    }
}
