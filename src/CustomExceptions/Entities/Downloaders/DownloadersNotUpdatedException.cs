/*
 * Reports a downloader that could not be updated, keeping an int ID and a byte AACompanyCode and
 * writing them into the ExceptionData text built by ToString.
 */
using CustomExceptions.Entities.Downloader.Base;
using System;

namespace CustomExceptions.Entities.Downloaders
{
    public class DownloadersNotUpdatedException : DownloaderException
    {
        #region Fields

        /// <summary>
        /// Both fields start at their zero defaults; the parameterless constructor leaves them
        /// untouched.
        /// </summary>
        private int _ID;
        private byte _AACompanyCode;

        #endregion Fields

        public DownloadersNotUpdatedException(Exception innerException = null)
            : base(innerException)
        {
        }

        /// <summary>
        /// The ID is the first argument and the company code the second; both are copied without
        /// checks.
        /// </summary>
        public DownloadersNotUpdatedException(int id, byte aaCompanyCode, Exception innerException = null)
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

            // A zero ID counts as not supplied: an ID of 0 prints no ID line, while an ID of 30
            // prints "ID = 30".
            if (ID != default(int))
            {
                excData.AddCustomData("ID = " + ID.ToString() + "");
            }
            if (this.AACompanyCode != 255)
            {
                excData.AddCustomData("AACompanyCode = " + this.AACompanyCode.ToString() + "");
            }
            return excData.ToString();
        }

        #endregion Overrides
    }
}
