/*
 * Both an attribute and a converter: it stores a pair of labels given at declaration and renders a
 * boolean field as one of them.
 */
using System;

namespace CLIQAPIBasicCommands.Diagnostics.Entity.Converter
{
    public class BoolToStringConverter : System.Attribute, IEntityFieldConverter
    {
        private readonly string _ifTrue;
        private readonly string _ifFalse;

        public BoolToStringConverter(string ifTrue, string ifFalse)
        {
            _ifTrue = ifTrue;
            _ifFalse = ifFalse;
        }

        public ValueEntityWithOptionalComment Convert<T>(T entity)
        {
            bool converted = EntityValueConverter.GetValue<T, bool>(entity);
            // True picks the first constructor label.
            return (converted ? _ifTrue : _ifFalse);
        }
    }
}
