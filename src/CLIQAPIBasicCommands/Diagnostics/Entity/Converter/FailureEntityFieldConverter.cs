/*
 * Renders a short failure code as its number plus a status comment.
 */
using Optional;

namespace CLIQAPIBasicCommands.Diagnostics.Entity.Converter
{
    public class FailureEntityFieldConverter : IEntityFieldConverter
    {
        public ValueEntityWithOptionalComment Convert<T>(T entity)
        {
            return ConvertStatus(EntityValueConverter.GetValue<T, short>(entity));
        }

        private static ValueEntityWithOptionalComment ConvertStatus(short failureCode)
        {
            // Only positive codes count as failures: 5 gives "Status: Failure(Code: 5)", while
            // zero or negatives give "Status: OK".
            string statusMessage = failureCode > 0 ? $"Status: Failure(Code: {failureCode})" : "Status: OK";
            return new ValueEntityWithOptionalComment(failureCode.ToString(), statusMessage.SomeNotNull());
        }
    }
}
