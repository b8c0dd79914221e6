/*
 * Groups general failures under CLIQAPIException; the constructor requires an inner exception and
 * forwards it to the base.
 */
using System;
using CLIQAPI.Exceptions.Base;

namespace CLIQAPI.General.Base {
    public class CLIQAPIGeneralException : CLIQAPIException {
        #region Constructors
        public CLIQAPIGeneralException(Exception innerException) : base(innerException) { }
        #endregion
    }
}
