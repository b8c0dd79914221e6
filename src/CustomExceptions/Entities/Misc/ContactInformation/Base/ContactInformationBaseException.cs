/*
 * Parent of the contact-information exceptions, one level below the miscellaneous base; it
 * forwards the inner exception upward.
 */
using CustomExceptions.Entities.Misc.Base;
using System;

namespace CustomExceptions.Entities.Misc.ContactInformation.Base
{
    public class ContactInformationBaseException : MiscBaseException
    {
        public ContactInformationBaseException(Exception innerException)
            : base(innerException)
        {
        }
    }
}
