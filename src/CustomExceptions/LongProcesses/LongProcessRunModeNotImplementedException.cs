/*
 * Carries nothing beyond the optional inner exception, which it hands to
 * LongProcessesBaseException.
 */
using System;

using CustomExceptions.LongProcesses.Base;

namespace CustomExceptions.LongProcesses {
    public class LongProcessRunModeNotImplementedException : LongProcessesBaseException {

        public LongProcessRunModeNotImplementedException(Exception innerException = null)
            : base(innerException) { }
    }
}
