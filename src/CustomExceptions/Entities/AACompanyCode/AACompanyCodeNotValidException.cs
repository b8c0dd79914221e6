/*
 * Exception that carries the company code byte which failed validation. It hands any inner
 * exception up through AACompanyCodeBaseException, and ToString adds the code as a custom entry to
 * the ExceptionData text.
 */
using System;

using CustomExceptions.Entities.AACompanyCode.Base;

namespace CustomExceptions.Entities.AACompanyCode
{
    public class AACompanyCodeNotValidException : AACompanyCodeBaseException
    {
        #region Private Data

        /// <summary>
        /// Stays readable only through CompanyCode; the constructor is the only place it is set.
        /// </summary>
        private byte _CompanyCode;

        #endregion

        #region Constructors

        public AACompanyCodeNotValidException(byte companyCode, Exception innerException = null) : base(innerException)
        {
            _CompanyCode = companyCode;
        }

        #endregion

        #region Public Properties

        public byte CompanyCode
        {
            get
            {
                return _CompanyCode;
            }
        }

        #endregion

        #region Public Methods

        public override string ToString()
        {
            ExceptionData exceptionData = new ExceptionData(this);

            // A code of 0 is read as "no code", so a real code 0 never shows in the text, while
            // code 7 adds "CompanyCode = 7".
            if (CompanyCode != 0)
            {
                exceptionData.AddCustomData("CompanyCode = " + CompanyCode.ToString());
            }
            
            return exceptionData.ToString();
        }

        #endregion
    }
}
