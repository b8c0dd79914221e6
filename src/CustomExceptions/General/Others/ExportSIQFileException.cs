/*
 * Adds no fields, and the optional inner exception goes to OthersBaseException.
 */
using System;

using CustomExceptions.General.Others.Base;

namespace CustomExceptions.General.Others {
    public class ExportSIQFileException : OthersBaseException {
        public ExportSIQFileException(Exception innerException = null)
            : base(innerException) { }
    }
}
