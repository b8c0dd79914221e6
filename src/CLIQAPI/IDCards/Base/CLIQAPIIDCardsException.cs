/*
 * Groups ID card failures under CLIQAPIException; the constructor requires an inner exception and
 * forwards it to the base.
 */
using System;
using CLIQAPI.Exceptions.Base;

namespace CLIQAPI.IDCards.Base {
    public class CLIQAPIIDCardsException : CLIQAPIException {
        #region Constructors
        public CLIQAPIIDCardsException(Exception innerException) : base(innerException) { }
        #endregion
    }
}
