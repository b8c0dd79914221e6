/*
 * Holds a downloader type and a company code for a downloader exception, and adds them to the
 * ExceptionData text when ToString is called. The parameterless constructor passes only the
 * optional inner exception on to DownloaderException.
 */
using System;

using CustomExceptions.Entities.Downloader.Base;

namespace CustomExceptions.Entities.Downloaders
{
    public class DownloadersCountDownloadersByTypeException : DownloaderException
    {
        private byte _downloaderType = 0;
        private byte _aaCompanyCode = 0;

        public DownloadersCountDownloadersByTypeException(Exception innerException = null) : base(innerException) { }

        public DownloadersCountDownloadersByTypeException(byte downloaderType, byte aaCompanyCode, Exception innerException = null) : base (innerException) 
        {
            _downloaderType = downloaderType;
            _aaCompanyCode = aaCompanyCode;
        }

        public byte DownloaderType { get { return _downloaderType; } }
        public byte AACompanyCode { get { return _aaCompanyCode; } }

        public override string ToString()
        {
            ExceptionData eD = new ExceptionData(this);

            // Zero is both the field default and the skip value for both fields. A parameterless
            // instance therefore adds no custom data, and a real type or company code of 0 is
            // dropped as well.
            if (DownloaderType != 0)
            {
                eD.AddCustomData("DownloaderType = " + DownloaderType.ToString());
            }

            if (AACompanyCode != 0)
            {
                eD.AddCustomData("AACompanyCode = " + AACompanyCode.ToString());
            }

            return eD.ToString();
        }
    }
}
