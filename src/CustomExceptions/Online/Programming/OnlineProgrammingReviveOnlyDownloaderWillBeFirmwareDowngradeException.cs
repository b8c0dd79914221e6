using OnlineSOs.Entities.SubEntities.CLIQ.ElectronicProducts;

namespace CustomExceptions.Online.Programming {

    /// <summary>
    /// Exception control class
    /// </summary>
    public class OnlineProgrammingReviveOnlyDownloaderWillBeFirmwareDowngradeException : CustomExceptions.Online.Programming.Base.OnlineProgrammingException {

        //Attributes
        private ElectronicProductVersionSO _CurrentFirmwareVersion;
        /// <summary>
        /// Both versions stay null when the parameterless constructor is used, and ToString then
        /// adds no version lines.
        /// </summary>
        private ElectronicProductVersionSO _FirmwareVersionToDownload;

        /// <summary>
        /// New instance of CustomException
        /// </summary>
        /// <param name="innerException">[optional] inner exception for the custom exception</param>
        public OnlineProgrammingReviveOnlyDownloaderWillBeFirmwareDowngradeException(System.Exception innerException = null)
            : base(innerException) {
        }

        /// <summary>
        /// New instance of CustomException
        /// </summary>
        /// <param name="currentVersion">Software version running into the Only Downloader</param>
        /// <param name="versionToDownload">Softwrae version to be downloaded to the Only Downloader</param>
        /// <param name="innerException">[optional] inner exception for the custom exception</param>
        public OnlineProgrammingReviveOnlyDownloaderWillBeFirmwareDowngradeException(ElectronicProductVersionSO currentVersion,
            ElectronicProductVersionSO versionToDownload, System.Exception innerException = null)
            : base(innerException) {

            // The references are stored as given, so later changes to the passed objects show up
            // in ToString.
            this._CurrentFirmwareVersion = currentVersion;
            this._FirmwareVersionToDownload = versionToDownload;
        }

        /// <summary>
        /// Gets software version running into the Only Downloader
        /// </summary>
        public ElectronicProductVersionSO CurrentFirmwareversion {
            get {
                return this._CurrentFirmwareVersion;
            }
        }

        /// <summary>
        /// Gets software version to be downloaded to the Only Downloader
        /// </summary>
        public ElectronicProductVersionSO FirmwareversionToDownload {
            get {
                return this._FirmwareVersionToDownload;
            }
        }

        /// <summary>
        /// Gets all exception information about current object
        /// </summary>
        /// <returns>Returns a String with all exception information 
        /// about current object</returns>
        public override string ToString() {
            // Each version is written only when it is not null, so either one may appear alone.
            ExceptionData exceptionData = new ExceptionData(this);


            if (this.CurrentFirmwareversion != null) {
                // The text joins Major, Minor and Stamp with dots. For example, 2, 10 and 345 give
                // "Current Fw Version: 2.10.345".
                exceptionData.AddCustomData("Current Fw Version: " + this.CurrentFirmwareversion.Major.ToString() + "."
                    + this.CurrentFirmwareversion.Minor.ToString() + "." + this.CurrentFirmwareversion.Stamp.ToString());
            }

            if (this.FirmwareversionToDownload != null) {
                // The leading space in this label is part of the text that is added.
                exceptionData.AddCustomData(" Fw Version to download: " + this.FirmwareversionToDownload.Major.ToString() + "."
                    + this.FirmwareversionToDownload.Minor.ToString() + "." + this.FirmwareversionToDownload.Stamp.ToString());
            }

            return exceptionData.ToString();
        }
    }

}
