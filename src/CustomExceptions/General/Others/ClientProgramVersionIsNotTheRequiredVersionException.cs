/*
 * A data-free exception that passes its optional inner exception straight to OthersBaseException.
 */
using System;

using CustomExceptions.General.Others.Base;

namespace CustomExceptions.General.Others {
    public class ClientProgramVersionIsNotTheRequiredVersionException : OthersBaseException {
        public ClientProgramVersionIsNotTheRequiredVersionException(Exception innerException = null)
            : base(innerException) { }
    }
}
