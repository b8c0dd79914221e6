using System;
using CustomExceptions.Entities.Bootloaders.Base;

namespace CustomExceptions.Entities.Bootloaders
{
    /// <summary>
    /// Exception throwns when a Bootloader is not found
    /// </summary>
    public class BootloadersNotFoundException : BootloaderException
    {
        #region Fields
        /// <summary>
        /// Identifier for the Bootloader
        /// </summary>
        private int _ID = 0;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="innerException">Inner Exception</param>
        public BootloadersNotFoundException(Exception innerException = null) : base(innerException)
        { }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="id">Identifier for the Bootloader</param>
        /// <param name="innerException">Inner Exception</param>
        public BootloadersNotFoundException(int id, Exception innerException = null) : base(innerException)
        {
            // Save
            this._ID = id;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Get the identifier for the Bootloader for external usage
        /// </summary>
        public int ID
        {
            // Returns 0 when the constructor without an identifier was used.
            get { return this._ID; }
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
                // Zero is the unset marker, so an identifier of 0 passed in is not printed;
                // negative values are.
                data.AddCustomData("ID = " + this.ID.ToString());
            }

            // Return
            return data.ToString();
        }
        #endregion
    }
}
