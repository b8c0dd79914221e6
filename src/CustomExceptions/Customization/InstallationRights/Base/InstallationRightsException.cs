namespace CustomExceptions.Customization.InstallationRights.Base
{
    #region Namespaces

    using System;

    using CustomExceptions.Customization.Base;

    #endregion

    //
    /// <summary>
    /// A base class for <see cref="Customization.InstallationRights"/> exceptions.
    /// </summary>
    /// <see cref="CustomizationException"/>
    public class InstallationRightsException : CustomizationException
    {
        #region Construction

        //
        /// <summary>
        /// Creates a new instance of the <see cref="InstallationRightsException"/> class.
        /// </summary>
        //
        /// <param name="innerException"></param>
        public InstallationRightsException(Exception innerException) :
            base(innerException)
        {
        }
        #endregion
    }
}
