using System;
using CustomExceptions.Entities.CKeys.Base;

namespace CustomExceptions.Entities.CKeys
{
    /// <summary>
    /// Exception throwns when a CKeyType is not valid
    /// </summary>
    public class CKeyTypeNotValidException : CKeysException
    {
        #region Fields
        /// <summary>
        /// Type for the CKeys
        /// </summary>
        private byte _CKeyType;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="cKeyType">Type for the CKeys</param>
        /// <param name="innerException">Inner Exception</param>
        public CKeyTypeNotValidException(byte cKeyType, Exception innerException = null) : base(innerException)
        {
            // Save
            this._CKeyType = cKeyType;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Get the Type for the CKeys for external usage
        /// </summary>
        public byte CKeyType
        {
            // Always set, since the only constructor takes the type.
            get { return this._CKeyType; }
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

            // Adjust
            data.AddCustomData("CKeyType = " + this.CKeyType.ToString());

            // Return
            return data.ToString();
        }
        #endregion
    }
}
