using System;
using System.Linq;
using Interfaces.Services.IO.LanguagesService;
using Optional;

namespace ExceptionUtils
{
  /// <summary>
  /// Represents a composite of exception type handlers so
  /// exception messages ia resourced through multiple plugins.
  /// </summary>
  public class CompositeExceptionTranslations : IExceptionTypeTranslations
  {
    private readonly System.Collections.Generic.IEnumerable<IExceptionTypeTranslations> _translations;

    /// <summary>
    ///   Initializes a new instance of the <see cref="CompositeExceptionTranslations" /> class.
    /// </summary>
    /// <param name="translations">The translations.</param>
    public CompositeExceptionTranslations(params IExceptionTypeTranslations[] translations)
    {
      _translations = translations;
    }

   

    public Option<string> For(Type exceptionType)
    {
      // Sources are asked in the order given, and asking stops at the first one with a message, so
      // later sources are not queried. If none has one, FirstOrDefault returns the default Option,
      // which has no value.
      return _translations.Select(x => x.For(exceptionType)).FirstOrDefault(x => x.HasValue);
    }
  }
}
