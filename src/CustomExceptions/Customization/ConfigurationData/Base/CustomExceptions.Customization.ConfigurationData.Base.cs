namespace CustomExceptions.Customization.ConfigurationData.Base
{
    #region Namespaces

    using System;

    using CustomExceptions.Customization.Base;

    #endregion

    //
    /// <summary>
    /// A base class for <see cref="CustomExceptions.Customization.ConfigurationData"/> exceptions.
    /// </summary>
    /// <see cref="CustomizationException"/>
    public class ConfigurationDataException : CustomizationException
    {
        #region Construction
        //
        /// <summary>
        /// Creates a new instance of the <see cref="ConfigurationDataException"/> class.
        /// </summary>
        //
        /// <param name="innerException"></param>
        public ConfigurationDataException(Exception innerException) :
            base(innerException)
        {
        }
        #endregion

    }
}
