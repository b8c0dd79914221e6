/*
 * Contact-information exception without fields; its constructor takes only an optional inner
 * exception, null by default, and passes it to the base.
 */
using CustomExceptions.Entities.Misc.ContactInformation.Base;
using System;

namespace CustomExceptions.Entities.Misc.ContactInformation
{
    public class ContactInformationItemNameNotSpecifiedForCustomTypeException : ContactInformationBaseException
    {
        #region CONSTRUCTORS

        public ContactInformationItemNameNotSpecifiedForCustomTypeException(Exception innerException = null)
            : base(innerException)
        {
        }

        #endregion CONSTRUCTORS
    }
}
