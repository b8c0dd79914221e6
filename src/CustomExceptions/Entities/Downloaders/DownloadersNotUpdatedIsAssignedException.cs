/*
 * Stores a downloader ID and a company code for a downloader exception, and adds them to the
 * ExceptionData text in ToString. Both constructors forward the optional inner exception to
 * DownloaderException.
 */
using System;

using CustomExceptions.Entities.Downloader.Base;

namespace CustomExceptions.Entities.Downloaders
{
    public class DownloadersNotUpdatedIsAssignedException : DownloaderException
    {
        private int _ID = 0;
        private byte _AACompanyCode = 0;

        public DownloadersNotUpdatedIsAssignedException(Exception innerException = null) : base(innerException) { } 

        public DownloadersNotUpdatedIsAssignedException(int id, byte aaCompanyCode, Exception innerException = null) : base(innerException) 
        {
            _ID = id;
            _AACompanyCode = aaCompanyCode;
        }

        public int ID { get { return _ID; } }

        public byte AACompanyCode { get { return _AACompanyCode; } }

        public override string ToString()
        {
            ExceptionData eD = new ExceptionData(this);

            // ID uses 0 as its skip value and the company code uses 255. Because both fields
            // default to 0, a parameterless instance prints "AACompanyCode = 0" and no ID.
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
