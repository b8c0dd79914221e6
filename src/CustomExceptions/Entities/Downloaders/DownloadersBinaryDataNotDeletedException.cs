/*
 * Reports binary data that could not be deleted, identified by installation and downloader IDs,
 * each added to the ExceptionData text when supplied.
 */
using CustomExceptions.Entities.Downloader.Base;
using System;

namespace CustomExceptions.Entities.Downloaders
{
    public class DownloadersBinaryDataNotDeletedException : DownloaderException
    {
        #region Fields

        /// <summary>
        /// int.MinValue marks not supplied here, unlike the zero markers of the neighbouring
        /// downloader exceptions, so 0 is a reportable ID.
        /// </summary>
        private int _IDInstallation = int.MinValue;
        private int _IDDownloader = int.MinValue;

        #endregion Fields

        public DownloadersBinaryDataNotDeletedException(Exception innerException = null)
            : base(innerException)
        {
        }

        /// <summary>
        /// First argument is the installation ID, second the downloader ID.
        /// </summary>
        public DownloadersBinaryDataNotDeletedException(int idInstallation, int idDownloader, Exception innerException = null)
            : base(innerException)
        {
            _IDInstallation = idInstallation;
            _IDDownloader = idDownloader;
        }

        #region Properties

        public int IDInstallation
        {
            get
            {
                return _IDInstallation;
            }
        }
        public int IDDownloader
        {
            get
            {
                return _IDDownloader;
            }
        }

        #endregion Properties

        #region Overrides

        public override string ToString()
        {
            ExceptionData excData = new ExceptionData(this);

            // Example: (7, int.MinValue) adds "IDInstallation = 7" only; (0, 4) adds both
            // "IDInstallation = 0" and "IDDownloader = 4".
            if (IDInstallation != int.MinValue)
            {
                excData.AddCustomData("IDInstallation = " + IDInstallation.ToString() + "");
            }
            if (IDDownloader != int.MinValue)
            {
                excData.AddCustomData("IDDownloader = " + IDDownloader.ToString() + "");
            }
            return excData.ToString();
        }

        #endregion Overrides
    }
}
