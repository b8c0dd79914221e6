using CustomExceptions.Services.UsersServices.UserRights.Base;
using System;
using Types.Services.Users.UserRights;

namespace CustomExceptions.Services.UsersServices.UserRights
{
    /// <summary>
    /// Exception thrown when a user right is already added to a user right (giving the user more than one right over the same user right might cause that the user gets less rights than expected)
    /// </summary>
    public class UserRightAlreadyAddedException : UserRightsValidationPolicyBase
    {
        /// <summary>
        /// Holds the right type that was found a second time.
        /// </summary>
        private UserRightItemType _Type;

        /// <summary>
        /// Default constructor for the user right item type already added exception
        /// </summary>
        /// <param name="type">User right item type</param>
        public UserRightAlreadyAddedException(UserRightItemType type, System.Exception innerException = null) : base(innerException)
        {
            _Type = type;
        }

        /// <summary>
        /// User right item type
        /// </summary>
        public UserRightItemType Type
        {
            get { return _Type; }
        }

        /// <summary>
        /// Overrides the method ToString to customize the exception message
        /// </summary>
        /// <returns>String containing the exception data</returns>
        public override string ToString()
        {
            ExceptionData e = new ExceptionData(this);
            // The type is always logged, even when it holds the enum default value.
            e.AddCustomData("Type = " + Type.ToString());
            return e.ToString();
        }
    }
}
