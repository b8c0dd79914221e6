using System;
using CustomExceptions.Entities.Bootloaders.Base;

namespace CustomExceptions.Entities.Bootloaders
{
    /// <summary>
    /// Exception throwns when a Bootloader Binary can not be restored into the Secure Server
    /// </summary>
    public class BootloadersBinaryCannotBeRestoredIntoTheSecureServerException : BootloaderException
    {
        #region Fields
        /// <summary>
        /// Identifier for the Bootloader
        /// </summary>
        private int _ID = 0;
        /// <summary>
        /// Type for the Binary
        /// </summary>
        private byte _BinaryType = 0;
        /// <summary>
        /// AA Company Code for the Bootloader
        /// </summary>
        private byte _AACompanyCode = 0;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="innerException">Inner Exception</param>
        public BootloadersBinaryCannotBeRestoredIntoTheSecureServerException(Exception innerException = null)
            : base(innerException)
        { }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="id">Identifier for the Bootloader</param>
        /// <param name="aaCompanyCode">AA Company Code for the Bootloader</param>
        /// <param name="binaryType">Type for the Binary</param>
        /// <param name="innerException">Inner Exception</param>
        public BootloadersBinaryCannotBeRestoredIntoTheSecureServerException(
            int id, 
            byte aaCompanyCode,
            byte binaryType,
            Exception innerException = null)
            : base(innerException)
        {
            // Save
            this._ID = id;
            // The constructor takes the company code before the binary type, while the fields are
            // declared in the other order; callers must pass them in parameter order.
            this._AACompanyCode = aaCompanyCode;
            this._BinaryType = binaryType;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Get the identifier for the Bootloader for external usage
        /// </summary>
        public int ID
        {
            // Returns 0 when the constructor without identifiers was used.
            get { return this._ID; }
        }
        /// <summary>
        /// Get the AA Company Code for the Bootloader for external usage
        /// </summary>
        public byte AACompanyCode
        {
            get { return this._AACompanyCode; }
        }
        /// <summary>
        /// Get the Type for the Binary for external usage
        /// </summary>
        public byte BinaryType
        {
            // Returns 0 when the constructor without identifiers was used.
            get { return this._BinaryType; }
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
            if (this.ID != 0)
            {
                // An identifier of 0 is treated as unset and not printed.
                data.AddCustomData("ID = " + this.ID.ToString());
            }
            if (this.AACompanyCode < byte.MaxValue)
            {
                // byte.MaxValue is the value left out, so a default 0 from the short constructor
                // is printed and 255 never is.
                data.AddCustomData("AACompanyCode = " + this.AACompanyCode.ToString());
            }
            if (this.BinaryType < byte.MaxValue)
            {
                // The same byte.MaxValue rule applies to the binary type: for example 0 prints
                // "BinaryType = 0", 255 prints nothing.
                data.AddCustomData("BinaryType = " + this.BinaryType.ToString());
            }

            // Return
            return data.ToString();
        }
        #endregion
    }
}
