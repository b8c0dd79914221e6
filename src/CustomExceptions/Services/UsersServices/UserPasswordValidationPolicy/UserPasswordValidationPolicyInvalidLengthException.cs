using CustomExceptions.Services.UsersServices.UserPasswordValidationPolicy.Base;
using System;

namespace CustomExceptions.Services.UsersServices.UserPasswordValidationPolicy
{
    /// <summary>
    /// Exception thrown when the password has invalid length.
    /// </summary>
    public class UserPasswordValidationPolicyInvalidLengthException : UserPasswordValidationPolicyBase
    {
        private int _Length;

        /// <summary>
        /// Default constructor for the exception.
        /// </summary>
        /// <param name="length">Length of the string</param>
        public UserPasswordValidationPolicyInvalidLengthException(int length, System.Exception innerException = null) : base(innerException)
        {
            // The value is stored as given, negative numbers included.
            _Length = length;
        }

        /// <summary>
        /// Length of the password string
        /// </summary>
        public int Length
        {
            get { return _Length; }
        }

        /// <summary>
        /// Overrides the method ToString to customize the exception message
        /// </summary>
        /// <returns>String containing the exception data</returns>
        public override string ToString()
        {
            ExceptionData e = new ExceptionData(this);
            // Always logged, since there is no marker value.
            e.AddCustomData("Length = " + Length.ToString());
            return e.ToString();
        }
    }
}
