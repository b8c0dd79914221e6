/*
 * Holds two secure-database configuration values, a one-byte CYMENEXPadding and an integer
 * RecordVersion, each stored and returned as given with no checks or side effects.
 */
#region Using directives ----------------------------------------------

using System.IO.Ports;
using Interfaces.ClassFactory;
using Interfaces.Services.ApplicationContext;
using Interfaces.Services;
using Interfaces.Managers;
using CustomizationServices;

#endregion // Using directives -----------------------------------------

namespace CustomizationServices.ConfigurationService.ConfigurationDataParts
{
    /// <summary>
    /// ServiceConfigurationData part for CYMENEX on-line, disc and CLIQ.
    /// </summary>
    public class ConfigurationDataSecureDatabase : Interfaces.Services.ConfigurationService.IConfigurationDataSecureDatabase
    {
        #region Class implementation -----------------------------------

        #region Fields --------------------------------------------------

        /// <summary>
        /// As a byte, the padding is limited to 0 through 255; an int above 255 needs an explicit
        /// cast, which in an unchecked context keeps only the low eight bits, so 300 becomes 44.
        /// </summary>
        private byte _CYMENEXPadding;
        /// <summary>
        /// Defaults to 0 until it is set, and is independent of the padding value.
        /// </summary>
        private int _RecordVersion;

        #endregion Fields -----------------------------------------------

        #region Properties ------------------------------------------------
        /// <summary>
        /// Config skrypto padding.
        /// </summary>
        public byte CYMENEXPadding
        {
            get { return _CYMENEXPadding; }
            set { _CYMENEXPadding = value; }
        }

        /// <summary>
        /// Record version.
        /// </summary>
        public int RecordVersion
        {
            get { return _RecordVersion; }
            // Stored as given; nothing here increments or compares it.
            set { _RecordVersion = value;}
        }

        #endregion Properties ---------------------------------------------

        #region Constructors --------------------------------------------

        /// <summary>
        /// Class constructor.
        /// </summary>
        public ConfigurationDataSecureDatabase()
        {
        }
        #endregion Constructors -----------------------------------------

        #endregion Class implementation -----------------------------------
    }
}
