using System;
using CustomExceptions.Entities.Bootloaders.Base;

namespace CustomExceptions.Entities.Bootloaders
{
    /// <summary>
    /// Exception throwns when a Bootloader can not be updated since it's assigned
    /// </summary>
    public class BootloadersNotUpdatedIsAssignedException : BootloaderException
    {
        #region Fields
        /// <summary>
        /// Identifier for the Bootloader
        /// </summary>
        private int _ID = 0;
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
        public BootloadersNotUpdatedIsAssignedException(Exception innerException = null) : base(innerException)
        { }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="id">Identifier for the Bootloader</param>
        /// <param name="aaCompanyCode">AA Company Code for the Bootloader</param>
        /// <param name="innerException">Inner Exception</param>
        public BootloadersNotUpdatedIsAssignedException(int id, byte aaCompanyCode, Exception innerException = null) 
            : base(innerException)
        {
            // Save
            this._ID = id;
            // Both values are saved as given; ToString decides later which of them are printed.
            this._AACompanyCode = aaCompanyCode;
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
            // Here byte.MaxValue is the value left out, not 0, so a default 0 from the short
            // constructor is printed as "AACompanyCode = 0" and 255 is never printed.
            if (this.AACompanyCode < byte.MaxValue)
            {
                data.AddCustomData("AACompanyCode = " + this.AACompanyCode.ToString());
            }

            // Return
            return data.ToString();
        }
        #endregion
    }
}
