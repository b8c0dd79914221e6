namespace CustomExceptions.Customization.SetupOptions
{

    #region Namespaces

    using System;

    using CustomExceptions.Customization.SetupOptions.Base;

    #endregion

    //
    /// <summary>
    /// The exception that is thrown when errors creating the Local PD settings caches file occur.
    /// </summary>
    //
    /// <seealso cref="Exception"/>
    public class ComputerSetupOptionsCreateLocalPDSettingsCacheFileException : SetupOptionsException
    {
        #region Construction

        //
        /// <summary>
        /// Creates a new instance of the <see cref="ComputerSetupOptionsCreateLocalPDSettingsCacheFileException"/> class.
        /// </summary>
        //
        public ComputerSetupOptionsCreateLocalPDSettingsCacheFileException(Exception? innerException = null) :
            base(innerException)
        {
        }
        #endregion
    }
}
