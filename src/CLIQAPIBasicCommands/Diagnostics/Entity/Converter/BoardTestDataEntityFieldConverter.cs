/*
 * Shows a board test date as its raw unsigned number with the formatted date as comment, through
 * an injected date converter; Create wires in CliqDateEntityConverter.
 */
using Optional;
using System;
using System.Runtime.CompilerServices;

namespace CLIQAPIBasicCommands.Diagnostics.Entity.Converter
{
    public class BoardTestDataEntityFieldConverter : IEntityFieldConverter
    {
        private readonly ICliqDateEntityConverter _converter;

        public BoardTestDataEntityFieldConverter(ICliqDateEntityConverter converter)
        {
            _converter = converter;
        }

        public ValueEntityWithOptionalComment Convert<T>(T entity)
        {
            // The cast reads negative shorts as unsigned, e.g. -1 becomes 65535, so the full
            // 16-bit day range reaches the date converter.
            var value = (ushort) EntityValueConverter.GetValue<T, short>(entity);
            return new ValueEntityWithOptionalComment(value.ToString(), _converter.ConvertCliqBinaryDate(value).SomeNotNull());
        }

        public static BoardTestDataEntityFieldConverter Create()
        {
            return new BoardTestDataEntityFieldConverter(new CliqDateEntityConverter());
        }
    }
}
