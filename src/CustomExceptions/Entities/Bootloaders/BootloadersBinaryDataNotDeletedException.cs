using System;
using CustomExceptions.Entities.Bootloaders.Base;

namespace CustomExceptions.Entities.Bootloaders
{
    /// <summary>
    /// Exception throwns when a Bootloader Binary can not be deleted
    /// </summary>
    public class BootloadersBinaryDataNotDeletedException : BootloaderException
    {
        #region Fields
        /// <summary>
        /// Identifier of the installation
        /// </summary>
        private int _IDInstallation = int.MinValue;
        /// <summary>
        /// Identifier for the Bootloader
        /// </summary>
        private int _IDBootloader = int.MinValue;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="innerException">Inner Exception</param>
        public BootloadersBinaryDataNotDeletedException(Exception innerException = null) : base(innerException)
        { }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="idInstallation">Identifier of the installation</param>
        /// <param name="idBootloader">Identifier of the bootloader</param>
        /// <param name="innerException">Inner Exception</param>
        public BootloadersBinaryDataNotDeletedException(
            int idInstallation,
            int idBootloader,
            Exception innerException = null)
            : base(innerException)
        {
            // Save
            this._IDInstallation = idInstallation;
            // int.MinValue marks either identifier as unset, so ToString leaves it out; a real
            // identifier equal to int.MinValue would be hidden the same way.
            this._IDBootloader = idBootloader;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Get the identifier of the installation for external usage
        /// </summary>
        public int IDInstallation
        {
            // Returns int.MinValue when the constructor without identifiers was used.
            get { return this._IDInstallation; }
        }
        /// <summary>
        /// Get the identifier for the Bootloader for external usage
        /// </summary>
        public int IDBootloader
        {
            get { return this._IDBootloader; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Convert all exception data to string, managing recursion problem if exists
        /// </summary>
        /// <returns>String with the exception data</returns>
        public override string ToString()
        {
            // Data
            ExceptionData data = new ExceptionData(this);

            // Check
            if (this.IDInstallation != int.MinValue)
            {
                // Each identifier is added only when it was set, so the short constructor prints
                // only the standard exception data.
                data.AddCustomData("IDInstallation = " + this.IDInstallation.ToString());
            }
            if (this.IDBootloader != int.MinValue)
            {
                // Zero and negative identifiers other than int.MinValue are still printed, since
                // only int.MinValue counts as unset.
                data.AddCustomData("IDBootloader = " + this.IDBootloader.ToString());
            }

            // Return
            return data.ToString();
        }
        #endregion
    }
}
