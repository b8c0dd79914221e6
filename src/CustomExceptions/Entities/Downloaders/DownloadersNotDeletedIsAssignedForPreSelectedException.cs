/*
 * Keeps a downloader ID and a company code for a downloader exception, and reports them in
 * ToString through ExceptionData rather than the default text. Each constructor hands the optional
 * inner exception to DownloaderException.
 */
using System;

using CustomExceptions.Entities.Downloader.Base;

namespace CustomExceptions.Entities.Downloaders
{
    public class DownloadersNotDeletedIsAssignedForPreSelectedException : DownloaderException
    {
        /// <summary>
        /// Neither field has an initializer, so both start at 0 when the parameterless constructor
        /// is used.
        /// </summary>
        private int _ID;
        private byte _AACompanyCode;

        public DownloadersNotDeletedIsAssignedForPreSelectedException(Exception innerException = null) : base(innerException) { }

        public DownloadersNotDeletedIsAssignedForPreSelectedException(int id, byte aaCompanyCode, Exception innerException = null) : base (innerException) 
        {
            _ID = id;
            _AACompanyCode = aaCompanyCode;
        }

        public int ID { get { return _ID; } }
        public byte AACompanyCode { get { return _AACompanyCode; } }

        public override string ToString()
        {
            ExceptionData eD = new ExceptionData(this);

            // ID 0 is omitted, but the company code is omitted only at 255, so a parameterless
            // instance shows "AACompanyCode = 0".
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
