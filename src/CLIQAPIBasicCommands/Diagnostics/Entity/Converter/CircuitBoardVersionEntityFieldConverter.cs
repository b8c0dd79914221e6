/*
 * Converts a raw circuit board version, read from the entity as a short, into an entry that holds
 * the number as text and a comment naming the printed circuit board version as a letter.
 */
using Optional;

namespace CLIQAPIBasicCommands.Diagnostics.Entity.Converter
{
    public class CircuitBoardVersionEntityFieldConverter : IEntityFieldConverter
    {
        public ValueEntityWithOptionalComment Convert<T>(T entity)
        {
            return ConvertCircuitBoardVersion(EntityValueConverter.GetValue<T, short>(entity));
        }

        private static ValueEntityWithOptionalComment ConvertCircuitBoardVersion(short circuitBoardVersion)
        {
            // Values 1..26 map to letters 'a'..'z', for example 3 gives 'c'. Zero, negative and
            // larger values show '-'.
            var versionChar = (char) (circuitBoardVersion > 0 && circuitBoardVersion <= 26
                                          ? 'a' + circuitBoardVersion - 1
                                          : '-');
            // SomeNotNull always yields a value here, because an interpolated string is never
            // null.
            Option<string> versionComment = $"Printed circuit board version: {versionChar}".SomeNotNull();
            return new ValueEntityWithOptionalComment(circuitBoardVersion.ToString(), versionComment);
        }
    }
}
