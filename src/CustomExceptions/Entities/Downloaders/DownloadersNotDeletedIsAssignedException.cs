/*
 * Stores a downloader ID and a company code for a downloader exception, and ToString lists them
 * through ExceptionData. Either constructor gives the optional inner exception to
 * DownloaderException.
 */
using System;

using CustomExceptions.Entities.Downloader.Base;

namespace CustomExceptions.Entities.Downloaders
{
    public class DownloadersNotDeletedIsAssignedException : DownloaderException
    {
        private int _ID = 0;
        private byte _AACompanyCode = 0;

        public DownloadersNotDeletedIsAssignedException(Exception innerException = null) : base(innerException) { } 

        public DownloadersNotDeletedIsAssignedException(int id, byte aaCompanyCode, Exception innerException = null) : base(innerException) 
        {
            _ID = id;
            _AACompanyCode = aaCompanyCode;
        }

        public int ID { get { return _ID; } }
        public byte AACompanyCode { get { return _AACompanyCode; } }

        public override string ToString()
        {
            ExceptionData eD = new ExceptionData(this);

            // ID is skipped at 0 and the company code at 255. Both fields start at 0, so the
            // parameterless constructor produces "AACompanyCode = 0" and no ID line.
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
