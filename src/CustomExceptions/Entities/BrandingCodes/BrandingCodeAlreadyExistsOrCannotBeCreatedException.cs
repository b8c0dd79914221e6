using System;
using CustomExceptions.Entities.BrandingCodes.Base;

namespace CustomExceptions.Entities.BrandingCodes
{
    /// <summary>
    /// Exception throwns when a Branding Code already exists or can not be created
    /// </summary>
    public class BrandingCodeAlreadyExistsOrCannotBeCreatedException : BrandingCodeException
    {
        #region Fields
        /// <summary>
        /// Branding Code
        /// </summary>
        private int _Code = 0;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="innerException">Inner Exception</param>
        public BrandingCodeAlreadyExistsOrCannotBeCreatedException(Exception innerException = null) : base(innerException)
        { }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="code">Branding Code</param>
        /// <param name="innerException">Inner Exception</param>
        public BrandingCodeAlreadyExistsOrCannotBeCreatedException(int code, Exception innerException = null) 
            : base(innerException)
        {
            // Save
            this._Code = code;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Get the Branding Code for external usage
        /// </summary>
        public int Code
        {
            // Returns 0 when the constructor without a code was used.
            get { return this._Code; }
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
            if (this.Code != 0)
            {
                // Zero is the unset marker, so a code of 0 passed in is not printed; negative
                // codes are, whether the code already existed or could not be created.
                data.AddCustomData("Code = " + this.Code.ToString());
            }

            // Return
            return data.ToString();
        }
        #endregion
    }
}
