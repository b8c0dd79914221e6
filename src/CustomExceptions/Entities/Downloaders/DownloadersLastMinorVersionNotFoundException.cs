/*
 * Reports that no last minor version was found for a major version in an installation; both ints
 * are kept and each non-zero one is written through ExceptionData.
 */
using CustomExceptions.Entities.Downloader.Base;
using System;

namespace CustomExceptions.Entities.Downloaders
{
    public class DownloadersLastMinorVersionNotFoundException : DownloaderException
    {
        #region Fields

        /// <summary>
        /// Both fields use their zero default as the unset marker, so major version 0 or
        /// installation 0 cannot appear in the text.
        /// </summary>
        private int _majorVersion;
        private int _idInstallation;

        #endregion Fields

        public DownloadersLastMinorVersionNotFoundException(Exception innerException = null)
            : base(innerException)
        {
        }

        /// <summary>
        /// Major version first, installation ID second.
        /// </summary>
        public DownloadersLastMinorVersionNotFoundException(int majorVersion, int idInstallation, Exception innerException = null)
            : base(innerException)
        {
            _majorVersion = majorVersion;
            _idInstallation = idInstallation;
        }

        #region Properties

        public int MajorVersion
        {
            get
            {
                return _majorVersion;
            }
        }
        public int IDInstallation
        {
            get
            {
                return _idInstallation;
            }
        }

        #endregion Properties

        #region Overrides

        public override string ToString()
        {
            ExceptionData excData = new ExceptionData(this);

            // Example: (3, 0) adds "MajorVersion = 3" only; (2, 15) adds "MajorVersion = 2" then
            // "IDInstallation = 15".
            if (MajorVersion != default(int))
            {
                excData.AddCustomData("MajorVersion = " + MajorVersion.ToString() + "");
            }
            if (IDInstallation != default(int))
            {
                excData.AddCustomData("IDInstallation = " + IDInstallation.ToString() + "");
            }
            return excData.ToString();
        }

        #endregion Overrides
    }
}
