/*
 * Converts a short factory code entity into a value holding the number as text, with a company
 * name as the comment. Zero gives the fixed "No company" text; any other code goes through
 * CompanyCodeToTextConverter with the default language profile.
 */
using Conversions.BRISANIA.CLIQAPI;
using Optional;
using Strings;
using static Optional.OptionExtensions;

namespace CLIQAPIBasicCommands.Diagnostics.Entity.Converter
{
    public class FactoryCodeEntityFieldConverter : IEntityFieldConverter
    {
        private const string NullFactoryCodeName = "No company";

        public ValueEntityWithOptionalComment Convert<T>(T entity)
        {
            var factoryCode = EntityValueConverter.GetValue<T, short>(entity);

            return ConvertFactoryCode(factoryCode);
        }

        private static ValueEntityWithOptionalComment ConvertFactoryCode(short factoryCode)
        {
            var factoryCodeName = factoryCode == 0
                                    ? NullFactoryCodeName
                                    : CompanyCodeToTextConverter.Convert((byte)factoryCode, CliqUserLanguageProfile.Default);
            // For code 5 the value is "5", and the comment is None only if the company converter
            // returns null.
            var comment = factoryCodeName.SomeNotNull();
            return new ValueEntityWithOptionalComment(factoryCode.ToString(), comment);
        }
    }
}
