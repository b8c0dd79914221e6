namespace CustomExceptions.Customization.ConfigurationData
{

    #region Namespaces

    using System;

    using CustomExceptions.Customization.ConfigurationData.Base;

    #endregion

    //
    /// <summary>
    /// The exception that is thrown when DCS is not valid.
    /// </summary>
    //
    /// <seealso cref="Exception"/>
    public class ConfigurationDataDCSNotValidException : ConfigurationDataException
    {
        #region Construction

        //
        /// <summary>
        /// Creates a new instance of the <see cref="ConfigurationDataDCSNotValidException"/> class.
        /// </summary>
        //
        public ConfigurationDataDCSNotValidException(Exception? innerException = null) :
            base(innerException) { }
        #endregion

    }
}
