/*
 * Signals invalid export options; it carries only an optional inner exception, passed unchanged to
 * the base class.
 */
using System;


namespace CustomExceptions.Online.Validation.ElectronicProducts
{
    public class OnlineValidationElectronicProductsExportOptionsNotValidException : Base.OnlineValidationException
    {
        public OnlineValidationElectronicProductsExportOptionsNotValidException(Exception innerException = null)
            : base(innerException)
        {
        }
    }
}
