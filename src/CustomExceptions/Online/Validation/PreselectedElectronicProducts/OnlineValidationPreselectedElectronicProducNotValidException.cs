/*
 * Validation exception with no data of its own. Its only constructor passes an optional inner
 * exception, null by default, to OnlineValidationException.
 */
using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.PreselectedElectronicProducts
{
    public class OnlineValidationPreselectedElectronicProducNotValidException : OnlineValidationException
    {
        public OnlineValidationPreselectedElectronicProducNotValidException(Exception innerException = null) : base(innerException)
        {
        }
    }
}
