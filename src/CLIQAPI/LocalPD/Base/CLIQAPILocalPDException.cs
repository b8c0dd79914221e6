/*
 * Groups local PD failures under CLIQAPIException; the constructor requires an inner exception and
 * forwards it to the base.
 */
using System;
using CLIQAPI.Exceptions.Base;

namespace CLIQAPI.LocalPD.Base {
    public class CLIQAPILocalPDException : CLIQAPIException {
        #region Constructors
        public CLIQAPILocalPDException(Exception innerException) : base(innerException) { }
        #endregion
    }
}
