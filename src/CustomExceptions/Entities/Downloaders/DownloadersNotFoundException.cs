/*
 * Reports a downloader that was not found, carrying its int ID and adding it to the ExceptionData
 * text when the ID is not zero.
 */
using CustomExceptions.Entities.Downloader.Base;
using System;

namespace CustomExceptions.Entities.Downloaders
{
    public class DownloadersNotFoundException : DownloaderException
    {
        #region Fields

        /// <summary>
        /// Zero, the int default, marks no ID supplied.
        /// </summary>
        private int _ID;

        #endregion Fields

        public DownloadersNotFoundException(Exception innerException = null)
            : base(innerException)
        {
        }

        public DownloadersNotFoundException(int id, Exception innerException = null)
            : base(innerException)
        {
            _ID = id;
        }

        #region Properties

        public int ID
        {
            get
            {
                return _ID;
            }
        }

        #endregion Properties

        #region Overrides

        public override string ToString()
        {
            ExceptionData excData = new ExceptionData(this);

            // ID 14 adds "ID = 14"; ID 0 and the parameterless constructor add nothing.
            if (ID != default(int))
            {
                excData.AddCustomData("ID = " + ID.ToString() + "");
            }
            return excData.ToString();
        }

        #endregion Overrides
    }
}
