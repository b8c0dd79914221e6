/*
 * Exception type for failures while loading the local PDSettings cache file of computer setup
 * options. It only forwards an optional inner exception.
 */
using CustomExceptions.Customization.SetupOptions.Base;

namespace CustomExceptions.Customization.SetupOptions
{
    public class ComputerSetupOptionsLoadLocalPDSettingsCacheFileException : SetupOptionsException
    {
        #region Constructors

        public ComputerSetupOptionsLoadLocalPDSettingsCacheFileException(System.Exception innerException = null)
            : base(innerException)
        {
        }

        #endregion // Constructor
    }
}
