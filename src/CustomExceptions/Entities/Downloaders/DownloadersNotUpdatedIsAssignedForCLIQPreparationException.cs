/*
 * Holds a downloader ID and a company code for a downloader exception, and writes them into
 * ExceptionData when ToString runs. The optional inner exception goes to DownloaderException from
 * either constructor.
 */
using System;

using CustomExceptions.Entities.Downloader.Base;

namespace CustomExceptions.Entities.Downloaders
{
    public class DownloadersNotUpdatedIsAssignedForCLIQPreparationException : DownloaderException
    {
        private int _ID;
        private byte _AACompanyCode;

        public DownloadersNotUpdatedIsAssignedForCLIQPreparationException(Exception innerException = null) : base(innerException) { }

        public DownloadersNotUpdatedIsAssignedForCLIQPreparationException(int id, byte aaCompanyCode, Exception innerException = null) : base (innerException) 
        {
            _ID = id;
            _AACompanyCode = aaCompanyCode;
        }

        public int ID { get { return _ID; } }
        public byte AACompanyCode { get { return _AACompanyCode; } }

        public override string ToString()
        {
            ExceptionData eD = new ExceptionData(this);

            // ID is omitted when it is 0 and the company code when it is 255. Both fields default
            // to 0, so the parameterless constructor still yields the entry "AACompanyCode = 0"
            // but no ID.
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
