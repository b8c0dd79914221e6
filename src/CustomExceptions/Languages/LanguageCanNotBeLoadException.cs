/*
 * Has no data of its own and forwards the optional inner exception to LanguageException.
 */
using System;

using CustomExceptions.Languages.Base;

namespace CustomExceptions.Languages {
    public class LanguageCanNotBeLoadException : Base.LanguageException {
        public LanguageCanNotBeLoadException(Exception innerException = null)
            : base(innerException) { }
    }
}
