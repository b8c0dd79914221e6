/*
 * Reports binary data that could not be created for a downloader, carrying an int ID and a byte
 * AACompanyCode, each written through ExceptionData only when non-zero.
 */
using CustomExceptions.Entities.Downloader.Base;
using System;

namespace CustomExceptions.Entities.Downloaders
{
    public class DownloadersBinaryDataNotCreatedException : DownloaderException
    {
        #region Fields

        /// <summary>
        /// Both fields rely on their zero defaults as the unset marker, which the parameterless
        /// constructor leaves in place.
        /// </summary>
        private int _ID;
        private byte _AACompanyCode;

        #endregion Fields

        public DownloadersBinaryDataNotCreatedException(Exception innerException = null)
            : base(innerException)
        {
        }

        public DownloadersBinaryDataNotCreatedException(int id, byte aaCompanyCode, Exception innerException = null)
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

            // Tested independently: (12, 0) adds only "ID = 12", and (0, 3) adds only
            // "AACompanyCode = 3"; a genuine zero of either is never shown.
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
