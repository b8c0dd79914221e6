/*
 * Holds an error code and optional extra information for a failed electronic product import. It
 * does not override ToString, so these values are not written into the ExceptionData text as they
 * are in its sibling exceptions.
 */
using CustomExceptions.Entities.ElectronicProducts.Base;
using System;

namespace CustomExceptions.Entities.ElectronicProducts
{
    public class ElectronicProductsImportException : ElectronicProductsBaseException
    {
        private int _ErrorCode ;
        private string _ExtraInfo ;

        /// <summary>
        /// This constructor leaves ErrorCode at 0 and ExtraInfo at null.
        /// </summary>
        public ElectronicProductsImportException(Exception innerException = null) : base(innerException) { }

        public ElectronicProductsImportException(int errorCode, Exception innerException = null) : base(innerException)
        {
            _ErrorCode = errorCode;
            // ExtraInfo is set to an empty string here, so only the parameterless constructor, or
            // an explicit null passed to the next constructor, leaves ExtraInfo null.
            _ExtraInfo = string.Empty;
        }

        public ElectronicProductsImportException(int errorCode, string extraInfo, Exception innerException = null) : base(innerException)
        {
            _ErrorCode = errorCode;
            _ExtraInfo = extraInfo;
        }

        public int ErrorCode { get { return _ErrorCode; } }
        public string ExtraInfo { get { return _ExtraInfo; } }
    }
}
