namespace CustomExceptions.Customization.InstallationRights
{
    #region Namespaces

    using System;

    using CustomExceptions.Customization.InstallationRights.Base;

    #endregion

    //
    /// <summary>
    /// The exception that is thrown when errors to parse installation right occur.
    /// </summary>
    //
    /// <seealso cref="Exception"/>
    public class InstallationRightsParseException : InstallationRightsException
    {
        #region Construction

        //
        /// <summary>
        /// Creates a new instance of the <see cref="InstallationRightsParseException"/> class.
        /// </summary>
        //
        public InstallationRightsParseException(Exception? innerException = null) :
            base(innerException)
        {
        }
        #endregion
    }
}
