namespace CustomExceptions.CLIQPreparation
{

    #region Namespaces

    using System;

    using CustomExceptions.CLIQPreparation.Base;

    #endregion

    //
    /// <summary>
    /// The exception that is thrown when errors to getting downloader firmwares that can be used to CLIQ preparation occur.
    /// </summary>
    //
    /// <seealso cref="Exception"/>
    public class CLIQPreparationCannotGetDownloaderFirmwaresToUseException : CLIQPreparationCustomBaseException
    {
        #region Construction

        //
        /// <summary>
        /// Creates a new instance of the <see cref="CLIQPreparationCannotGetDownloaderFirmwaresToUseException"/> class.
        /// </summary>
        //
        public CLIQPreparationCannotGetDownloaderFirmwaresToUseException(Exception? innerException = null) : 
            base(innerException) { }
        #endregion

    }
}
