/*
 * Reports a downloaded status byte that failed validation, keeping the value for callers and
 * adding it to the ToString text through ExceptionData when one was supplied.
 */
using CustomExceptions.Entities.CLIQ.Base;
using System;

namespace CustomExceptions.Entities.CLIQ
{
    public class CLIQProgrammingFirmwareDownloadedStatusNotValidException : EntitiesCLIQException
    {
        #region Fields

        /// <summary>
        /// 255 stands for no status given: the parameterless constructor leaves it in place and
        /// ToString then omits the line.
        /// </summary>
        private Byte _DownloadedStatus = 255;

        #endregion Fields

        public CLIQProgrammingFirmwareDownloadedStatusNotValidException(Exception innerException = null)
            : base(innerException)
        {
        }

        public CLIQProgrammingFirmwareDownloadedStatusNotValidException(Byte downloadedStatus, Exception innerException = null)
            : base(innerException)
        {
            _DownloadedStatus = downloadedStatus;
        }

        #region Properties

        public Byte DownloadedStatus
        {
            get
            {
                return _DownloadedStatus;
            }
        }

        #endregion Properties

        #region Overrides

        public override string ToString()
        {
            ExceptionData excData = new ExceptionData(this);

            // Passing 3 makes the text gain "DownloadedStatus = 3"; a status of 255, passed or
            // defaulted, adds nothing because it matches the marker.
            if (DownloadedStatus != 255)
            {
                excData.AddCustomData("DownloadedStatus = " + DownloadedStatus.ToString() + "");
            }

            return excData.ToString();
        }

        #endregion Overrides
    }
}
