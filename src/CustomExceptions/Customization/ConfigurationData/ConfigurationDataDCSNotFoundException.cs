namespace CustomExceptions.Customization.ConfigurationData
{

    #region Namespaces

    using System;

    using CustomExceptions.Customization.ConfigurationData.Base;

    #endregion

    //
    /// <summary>
    /// The exception that is thrown when DCS is not found.
    /// </summary>
    //
    /// <seealso cref="Exception"/>
    public class ConfigurationDataDCSNotFoundException : ConfigurationDataException
    {
        #region Construction

        //
        /// <summary>
        /// Creates a new instance of the <see cref="ConfigurationDataDCSNotFoundException"/> class.
        /// </summary>
        //
        public ConfigurationDataDCSNotFoundException(Exception? innerException = null) :
            base(innerException) { }
        #endregion

    }
}
