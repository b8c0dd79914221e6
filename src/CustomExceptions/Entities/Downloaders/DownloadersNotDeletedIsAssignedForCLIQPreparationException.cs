/*
 * Carries a downloader ID and a company code for a downloader exception, and its ToString override
 * turns them into ExceptionData custom entries. The optional inner exception is forwarded to
 * DownloaderException by both constructors.
 */
using System;

using CustomExceptions.Entities.Downloader.Base;

namespace CustomExceptions.Entities.Downloaders
{
    public class DownloadersNotDeletedIsAssignedForCLIQPreparationException : DownloaderException
    {
        private int _ID = 0;
        private byte _AACompanyCode = 0;

        public DownloadersNotDeletedIsAssignedForCLIQPreparationException(Exception innerException = null) : base(innerException) { }

        public DownloadersNotDeletedIsAssignedForCLIQPreparationException(int id, byte aaCompanyCode, Exception innerException = null) : base (innerException) 
        {
            _ID = id;
            _AACompanyCode = aaCompanyCode;
        }

        public int ID { get { return _ID; } }
        public byte AACompanyCode { get { return _AACompanyCode; } }

        public override string ToString()
        {
            ExceptionData eD = new ExceptionData(this);

            // The skip values differ: 0 for ID and 255 for the company code. A parameterless
            // instance keeps both fields at 0, so it prints the company code as 0 but leaves ID
            // out.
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
