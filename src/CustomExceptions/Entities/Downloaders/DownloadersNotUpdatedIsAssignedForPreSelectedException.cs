/*
 * Carries a downloader ID and a company code for a downloader exception, and lists them through
 * ExceptionData in place of the default exception text. Both constructors pass the optional inner
 * exception to DownloaderException.
 */
using System;

using CustomExceptions.Entities.Downloader.Base;

namespace CustomExceptions.Entities.Downloaders
{
    public class DownloadersNotUpdatedIsAssignedForPreSelectedException : DownloaderException
    {
        private int _ID;
        private byte _AACompanyCode;

        public DownloadersNotUpdatedIsAssignedForPreSelectedException(Exception innerException = null) : base(innerException) { }

        public DownloadersNotUpdatedIsAssignedForPreSelectedException(int id, byte aaCompanyCode, Exception innerException = null) : base (innerException) 
        {
            _ID = id;
            _AACompanyCode = aaCompanyCode;
        }

        public int ID { get { return _ID; } }
        public byte AACompanyCode { get { return _AACompanyCode; } }

        public override string ToString()
        {
            ExceptionData eD = new ExceptionData(this);

            // ID is dropped at 0, but the company code only at 255. For example, new(5, 255)
            // prints "ID = 5" alone, while a parameterless instance prints only "AACompanyCode =
            // 0".
            if (ID != 0)
            {
                eD.AddCustomData("ID = " + ID.ToString());
            }

            if (AACompanyCode != 255)
            {
                eD.AddCustomData("AACompanyCode = " + AACompanyCode.ToString());
            }

            return eD.ToString();
        }
    }
}
