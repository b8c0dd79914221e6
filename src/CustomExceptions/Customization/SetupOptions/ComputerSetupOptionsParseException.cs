using CustomExceptions.Customization.SetupOptions.Base;

namespace CustomExceptions.Customization.SetupOptions
{
    /// <summary>
    /// Exception used when a ComputerSetupOptions object does not have a valid format.
    /// </summary>
    public class ComputerSetupOptionsParseException : SetupOptionsException
    {
        #region Constructors

        /// <summary>
        /// Carries no data of its own; details come only from the inner exception.
        /// </summary>
        public ComputerSetupOptionsParseException(System.Exception innerException = null)
            : base(innerException)
        {
        }

        #endregion
    }
}
