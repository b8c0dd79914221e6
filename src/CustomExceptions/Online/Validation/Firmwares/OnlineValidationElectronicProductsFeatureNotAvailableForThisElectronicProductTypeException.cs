/*
 * Signals that a feature is not available for this electronic product type; it holds only an
 * optional inner exception for the base class.
 */
using System;


namespace CustomExceptions.Online.Validation.Firmwares
{
    public class OnlineValidationElectronicProductsFeatureNotAvailableForThisElectronicProductTypeException : Base.OnlineValidationException
    {
        public OnlineValidationElectronicProductsFeatureNotAvailableForThisElectronicProductTypeException(Exception innerException = null)
            : base(innerException)
        {
        }
    }
}
