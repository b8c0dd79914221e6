/*
 * Carries no data of its own and only hands the optional inner exception to OthersBaseException.
 */
using System;

using CustomExceptions.General.Others.Base;

namespace CustomExceptions.General.Others {
    public class ClientPreparationProgramVersionIsNotTheRequiredVersionException : OthersBaseException {
        public ClientPreparationProgramVersionIsNotTheRequiredVersionException(Exception innerException = null)
            : base(innerException) { }
    }
}
