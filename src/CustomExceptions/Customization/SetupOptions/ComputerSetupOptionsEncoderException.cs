using CustomExceptions.Customization.SetupOptions.Base;

namespace CustomExceptions.Customization.SetupOptions
{
    /// <summary>
    /// Exception used within the scope of the ComputerSetupOptions encoders.
    /// </summary>
    public class ComputerSetupOptionsEncoderException : SetupOptionsException
    {
        #region Constructors

        /// <summary>
        /// Carries no data of its own; details come only from the inner exception.
        /// </summary>
        public ComputerSetupOptionsEncoderException(System.Exception innerException = null)
            : base(innerException)
        {
        }

        #endregion // Constructors
    }
}
