namespace CustomExceptions.Customization.ConfigurationData
{

    #region Namespaces

    using System;

    using CustomExceptions.Customization.ConfigurationData.Base;

    #endregion

    //
    /// <summary>
    /// The exception that is thrown when preselected electronic products are not found.
    /// </summary>
    //
    /// <seealso cref="Exception"/>
    public class ConfigurationDataPreselectedElectronicProductsNotFoundException : ConfigurationDataException
    {
        #region Construction

        //
        /// <summary>
        /// Creates a new instance of the <see cref="ConfigurationDataPreselectedElectronicProductsNotFoundException"/> class.
        /// </summary>
        //
        public ConfigurationDataPreselectedElectronicProductsNotFoundException(Exception? innerException = null) :
            base(innerException) { }
        #endregion

    }
}
