using System;
using System.Linq;
using Interfaces.ClassFactory;
using Interfaces.Dialogs;
using Interfaces.Services;
using Interfaces.Services.IO.LanguagesService;
using Strings;

namespace ExceptionUtils
{
    /// <summary>
    /// Shows, logs and turns exceptions into text. The text of an exception type comes first from
    /// the exception type translations; else from the custom exceptions string group, whose
    /// properties are named after the exception types: "{Ancestor}_{Type}" for a type below one of
    /// its base types, "{Type}" for a type or a family as a whole.
    /// </summary>
    public class GeneralExceptionUtils : IGeneralExceptionUtils
    {
        private readonly IMessageDialog _messageDialog;
        private readonly ILoggerService _logger;
        private readonly IExceptionTypeTranslations _exceptionTypeTranslations;

        /// <summary>
        /// The translations are taken as the class factory hands them; the texts are read from the
        /// string groups, which the languages service keeps in the selected language.
        /// </summary>
        public GeneralExceptionUtils(IMessageDialog messageDialog, ILoggerService logger, ITranslations translations,
            IExceptionTypeTranslations exceptionTypeTranslations)
        {
            _messageDialog = messageDialog;
            _logger = logger;
            _exceptionTypeTranslations = exceptionTypeTranslations;
        }

        public void HandleGeneralExceptions(Exception e)
        {
            LogException(e);
            ShowExceptionMessage(e);
        }

        public void ShowExceptionMessage(Exception e)
        {
            _messageDialog.ShowError(GetExceptionMessage(e));
        }

        public void LogException(Exception e)
        {
            _logger.LogException(e);
        }

        /// <summary>
        /// The first text found: the type translations; the type's own text below one of its base
        /// types, nearest base first; the type's own group text; the group text of its nearest base
        /// type that has one; the exception's message; the unknown exception text.
        /// </summary>
        public string GetExceptionMessage(Exception e)
        {
            var type = e.GetType();
            var texts = StringHelper.StringGroups.StringGroup_CustomExceptions;
            var ancestors = Ancestors(type).ToList();
            return _exceptionTypeTranslations.For(type).ValueOr(() =>
                ancestors.Select(a => Text(texts, a.Name + "_" + type.Name))
                    .Concat(new[] { type }.Concat(ancestors).Select(a => Text(texts, a.Name)))
                    .FirstOrDefault(text => !string.IsNullOrEmpty(text))
                ?? (string.IsNullOrEmpty(e.Message) ? texts.UnknownException : e.Message));
        }

        private static System.Collections.Generic.IEnumerable<Type> Ancestors(Type type)
        {
            for (var t = type.BaseType; t != null && t != typeof(Exception) && t != typeof(object); t = t.BaseType)
                yield return t;
        }

        private static string Text(object texts, string name)
        {
            var property = texts.GetType().GetProperty(name, typeof(string));
            return (string)property?.GetValue(texts);
        }
    }
}
