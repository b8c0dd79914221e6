/*
 * Reports a downloader that could not be deleted, with an int ID and a byte AACompanyCode, each
 * added to the ExceptionData text only when it is non-zero.
 */
using CustomExceptions.Entities.Downloader.Base;
using System;

namespace CustomExceptions.Entities.Downloaders
{
    public class DownloadersNotDeletedException : DownloaderException
    {
        #region Fields

        /// <summary>
        /// Both fields keep their zero defaults when the parameterless constructor runs, and zero
        /// means not supplied.
        /// </summary>
        private int _ID;
        private byte _AACompanyCode;

        #endregion Fields

        public DownloadersNotDeletedException(Exception innerException = null)
            : base(innerException)
        {
        }

        public DownloadersNotDeletedException(int id, byte aaCompanyCode, Exception innerException = null)
            : base(innerException)
        {
            _ID = id;
            _AACompanyCode = aaCompanyCode;
        }

        #region Properties

        public int ID
        {
            get
            {
                return _ID;
            }
        }
        public byte AACompanyCode
        {
            get
            {
                return _AACompanyCode;
            }
        }

        #endregion Properties

        #region Overrides

        public override string ToString()
        {
            ExceptionData excData = new ExceptionData(this);

            // For (8, 0) the text gains "ID = 8" alone; a zero ID is never printed, even when
            // passed explicitly.
            if (ID != default(int))
            {
                excData.AddCustomData("ID = " + ID.ToString() + "");
            }
            if (this.AACompanyCode != default(byte))
            {
                excData.AddCustomData("AACompanyCode = " + this.AACompanyCode.ToString() + "");
            }
            return excData.ToString();
        }

        #endregion Overrides
    }
}
