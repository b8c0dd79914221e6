/*
 * Validation exception that may carry a reseller ID and append it to the ExceptionData text. With
 * no ID, the -255 default suppresses the line, so the output is the builder's text alone.
 */
using CustomExceptions.Online.Validation.Base;
using System;

namespace CustomExceptions.Online.Validation.Resellers
{
    public class OnlineValidationResellersIDResellerException : OnlineValidationException
    {
        #region Properties
        #region Variables
        /// <summary>
        /// Sentinel default. Any other int, negatives included, counts as a real ID.
        /// </summary>
        private int _IDReseller = -255;
        #endregion
        public int IDReseller
        {
            get
            {
                return _IDReseller;
            }
            set 
            {
                this._IDReseller = value;
            }
        }  
        #endregion
        public OnlineValidationResellersIDResellerException(Exception innerException = null) : base(innerException)
        {
        }

        public OnlineValidationResellersIDResellerException(int idReseller,Exception innerException = null) : base(innerException)
        {
            _IDReseller = idReseller;
        }


        #region Methods

        public override string ToString()
        {
            var builder = new ExceptionData(this);

            // Example: reseller 42 adds "ID Reseller = 42", while the constructor without an ID
            // leaves the default and adds nothing.
            if (IDReseller != -255)
            {
                builder.AddCustomData("ID Reseller = " + IDReseller.ToString());
            }

            return builder.ToString();
        }

        #endregion
    }
}
