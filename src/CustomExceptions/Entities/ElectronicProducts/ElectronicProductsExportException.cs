/*
 * Export exception exposing an integer error code and optional extra text through read-only
 * properties, each set once by whichever constructor is used.
 */
using CustomExceptions.Entities.ElectronicProducts.Base;
using System;

namespace CustomExceptions.Entities.ElectronicProducts
{
    /// <summary>
    /// Excepción genérica en la exportación de productos electrónicos
    /// </summary>
    public class ElectronicProductsExportException : ElectronicProductsBaseException
    {
        /// <summary>
        /// 0 when the parameterless constructor is used, so callers cannot tell it from an explicit
        /// code 0.
        /// </summary>
        private int _ErrorCode;
        /// <summary>
        /// Null after the parameterless constructor, empty after the code-only constructor,
        /// otherwise exactly the string the caller passed, which may itself be null.
        /// </summary>
        private String _ExtraInfo;

        public ElectronicProductsExportException(Exception innerException = null) : base(innerException) { }

        public ElectronicProductsExportException(int errorCode, Exception innerException = null) : base (innerException)
        {
            _ErrorCode = errorCode;
            _ExtraInfo = String.Empty;
        }

        public ElectronicProductsExportException(int errorCode, string extraInfo, Exception innerException = null) : base(innerException)
        {
            _ErrorCode = errorCode;
            _ExtraInfo = extraInfo;
        }

        public int ErrorCode { get { return _ErrorCode; } }
        public string ExtraInfo { get { return _ExtraInfo; } }
    }
}
