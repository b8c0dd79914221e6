/*
 * Maps exception types to user-facing messages. Client-certificate exceptions get a localized
 * text, and every other type yields None.
 */
using System;
using CustomExceptions.Certificates;
using Interfaces.Services.IO.LanguagesService;
using Optional;
using Strings;

namespace CLIQ_Express
{
    public class CliqExpressExceptionTranslations : IExceptionTypeTranslations
    {
        public Option<string> For(Type exceptionType)
        {
            // IsAssignableFrom also matches subclasses of the exception type, so derived
            // certificate exceptions get this message too.
            if (typeof(ClientCertificateNotValidException)
               .IsAssignableFrom(exceptionType))
                return StringHelper
                      .StringGroups
                      .StringGroup_CustomExceptions
                      .CLIQAPIException_CLIQAPITokenKeysTokenKeyGroupNotValidException
                      .Some();

            // An expired certificate returns the same string group entry as an invalid one.
            if (typeof(ClientCertificateIsExpiredException)
               .IsAssignableFrom(exceptionType))
                return StringHelper
                      .StringGroups
                      .StringGroup_CustomExceptions
                      .CLIQAPIException_CLIQAPITokenKeysTokenKeyGroupNotValidException
                      .Some();

            // None means there is no program-specific translation for this type.
            return Option.None<string>();
        }
    }
}
