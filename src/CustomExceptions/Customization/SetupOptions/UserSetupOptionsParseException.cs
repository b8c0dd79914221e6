namespace CustomExceptions.Customization.SetupOptions
{
    #region Namespaces

    using System;

    using CustomExceptions.Customization.SetupOptions.Base;

    #endregion

    //
    /// <summary>
    /// The exception that is thrown when errors to parse an user setup option occur.
    /// </summary>
    //
    /// <seealso cref="Exception"/>
    public class UserSetupOptionsParseException : SetupOptionsException
    {
        #region Construction

        //
        /// <summary>
        /// Creates a new instance of the <see cref="UserSetupOptionsParseException"/> class.
        /// </summary>
        //
        public UserSetupOptionsParseException(Exception? innerException = null) :
            base(innerException)
        {
        }
        #endregion
    }
}
