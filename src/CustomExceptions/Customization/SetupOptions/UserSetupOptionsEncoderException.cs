using CustomExceptions.Customization.SetupOptions.Base;

namespace CustomExceptions.Customization.SetupOptions
{
    /// <summary>
    /// Exception used within the scope of the UserSetupOptions encoders.
    /// </summary>
    public class UserSetupOptionsEncoderException : SetupOptionsException
    {
        #region Constructors

        /// <summary>
        /// Carries no data of its own; details come only from the inner exception.
        /// </summary>
        public UserSetupOptionsEncoderException(System.Exception innerException = null)
            : base(innerException)
        {
        }

        #endregion // Constructors
    }
}
