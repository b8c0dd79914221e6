using System;
using Optional;

namespace Interfaces.Services.IO.LanguagesService
{
    /// <summary>
    /// Maps exception types to user-facing text.
    /// </summary>
    public interface IExceptionTypeTranslations
    {
        /// <summary>
        /// Gets the translation key from the specifed translation string resource.
        /// </summary>
        /// <param name="exceptionType">The type of the exception.</param>
        /// <returns>The translation of the passed exception type.</returns>
        Option<string> For(Type exceptionType);
    }
}
