/*
 * Adds no data, and the optional inner exception goes to OneTimePasswordsBaseException.
 */
using System;

namespace CustomExceptions.OneTimePasswords {
    public class OneTimePasswordCannotBeGeneratedException : Base.OneTimePasswordsBaseException {
        public OneTimePasswordCannotBeGeneratedException(Exception innerException = null)
            : base(innerException) { }
    }
}
