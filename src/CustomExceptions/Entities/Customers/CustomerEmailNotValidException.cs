/*
 * Reports an email address that failed validation, keeping the string as Email and adding it to
 * the ExceptionData text whenever it is not null.
 */
using CustomExceptions.Entities.Resellers.Base;
using System;

namespace CustomExceptions.Entities.Customers
{
    public class CustomerEmailNotValidException : ResellerException
    {
        #region Fields

        /// <summary>
        /// Null until the email constructor sets it; the parameterless constructor leaves it null.
        /// </summary>
        private String _Email;

        #endregion Fields

        public CustomerEmailNotValidException(Exception innerException = null)
            : base(innerException)
        {
        }

        public CustomerEmailNotValidException(String email, Exception innerException = null)
            : base(innerException)
        {
            _Email = email;
        }

        #region Properties

        public String Email
        {
            get
            {
                return _Email;
            }
        }

        #endregion Properties

        #region Overrides

        public override string ToString()
        {
            ExceptionData excData = new ExceptionData(this);

            // Only null is filtered, so any string passed in, even a blank one, is written as
            // "Email = " plus the value.
            if (Email != null)
            {
                excData.AddCustomData("Email = " + Email + "");
            }
            return excData.ToString();
        }

        #endregion Overrides
    }
}
