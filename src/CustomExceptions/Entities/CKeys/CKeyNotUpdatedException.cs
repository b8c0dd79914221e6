using System;
using CustomExceptions.Entities.CKeys.Base;

namespace CustomExceptions.Entities.CKeys
{
    /// <summary>
    /// Exception throwns when a CKEY can not be updated
    /// </summary>
    public class CKeyNotUpdatedException : CKeysException
    {
        #region Fields
        /// <summary>
        /// Identifier of the installation
        /// </summary>
        private int _IDInstallation = int.MinValue;
        /// <summary>
        /// Identifier of the system
        /// </summary>
        private int _IDSystem = int.MinValue;
        /// <summary>
        /// Identifier of the CKeys
        /// </summary>
        private int _IDCKey = int.MinValue;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="innerException">Inner Exception</param>
        public CKeyNotUpdatedException(Exception innerException = null) : base(innerException)
        { }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="idInstallation">Identifier of the installation</param>
        /// <param name="idSystem">Identifier of the system</param>
        /// <param name="idCKey">Identifier for the CKeys</param>
        /// <param name="innerException">Inner Exception</param>
        public CKeyNotUpdatedException(
            int idInstallation,
            int idSystem,
            int idCKey,
            Exception innerException = null)
            : base(innerException)
        {
            // Save
            this._IDInstallation = idInstallation;
            // int.MinValue marks an identifier as unset, so ToString leaves it out; a real
            // identifier equal to int.MinValue would be hidden the same way.
            this._IDSystem = idSystem;
            this._IDCKey = idCKey;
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
        /// Get the identifier of the system for external usage
        /// </summary>
        public int IDSystem
        {
            get { return this._IDSystem; }
        }
        /// <summary>
        /// Get the identifier for the CKeys for external usage
        /// </summary>
        public int IDCKey
        {
            get { return this._IDCKey; }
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
            if (this.IDSystem != int.MinValue)
            {
                // Zero and negative identifiers other than int.MinValue are still printed, since
                // only int.MinValue counts as unset.
                data.AddCustomData("IDSystem = " + this.IDSystem.ToString());
            }
            if (this.IDCKey != int.MinValue)
            {
                // Items are added in installation, system, key order, which is the order they
                // appear in the output.
                data.AddCustomData("IDCKey = " + this.IDCKey.ToString());
            }

            // Return
            return data.ToString();
        }
        #endregion
    }
}
