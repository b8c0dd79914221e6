/*
 * Carries a downloader type that is not valid for an electronic product, and ToString reports it
 * through ExceptionData. Both constructors forward the optional inner exception.
 */
using CustomExceptions.Entities.ElectronicProducts.Base;
using System;

namespace CustomExceptions.Entities.ElectronicProducts
{
    public class ElectronicProductsDownloaderTypeNotValidException : ElectronicProductsBaseException    
    {
        /// <summary>
        /// The field has no initializer and defaults to 0, which ToString treats as "no type". A
        /// parameterless instance and one built with type 0 therefore produce the same text.
        /// </summary>
        private byte _DownloaderType;

        public ElectronicProductsDownloaderTypeNotValidException(Exception innerException = null) : base(innerException) { }

        public ElectronicProductsDownloaderTypeNotValidException(byte downloaderType, Exception innerException = null) : base(innerException)
        {
            _DownloaderType = downloaderType;
        }
 
        public byte DownloaderType { get { return _DownloaderType; } }

        public override string ToString()
        {
            ExceptionData eD = new ExceptionData(this);

            if (DownloaderType != 0)
            {
                eD.AddCustomData("DownloaderType = " + DownloaderType.ToString());
            }

            return eD.ToString();
        }
    }
}
