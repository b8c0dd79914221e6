using System;
using Interfaces.Services.IO.LanguagesService;
using Optional;

namespace ExceptionUtils
{
    /// <summary>
    /// Decorator that fills placeholders in the message from the inner translator with fixed
    /// arguments given at construction.
    /// </summary>
    public class StringFormatExceptionTranslations : IExceptionTypeTranslations
    {
        private readonly IExceptionTypeTranslations _inner;
        private readonly object[] _args;

        public StringFormatExceptionTranslations(IExceptionTypeTranslations inner,
            params object[] args)
        {
            _inner = inner;
            _args = args;
        }

        public Option<string> For(Type exceptionType)
        {
            // Map leaves None untouched, so Format only runs when the inner translator found a
            // message.
            return _inner.For(exceptionType)
                .Map(Format);
        }

        private string Format(string format)
        {
            // Throws FormatException if the message refers to a placeholder index beyond the
            // supplied arguments. A lazy argument gives its value, read when the message is formed.
            return string.Format(format, Array.ConvertAll(_args, a => a is Lazy<string> lazy ? lazy.Value : a));
        }
    }
}
