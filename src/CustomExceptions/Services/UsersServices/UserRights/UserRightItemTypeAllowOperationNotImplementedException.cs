using CustomExceptions.Services.UsersServices.UserRights.Base;
using System;
using Types.Services.Users.UserRights;

namespace CustomExceptions.Services.UsersServices.UserRights
{
    /// <summary>
    /// Exception thrown when the user right item type mode implementation is not implemented, from a user right item type evaluation mode enum
    /// </summary>
    public class UserRightItemTypeAllowOperationNotImplementedException : UserRightsValidationPolicyBase
    {
        /// <summary>
        /// The type and mode are both kept, so the unhandled combination is visible in the log.
        /// </summary>
        private UserRightItemType _Type;
        private UserRightItemMode _Mode;

        /// <summary>
        /// Default constructor for the user right item type allow not implemented exception
        /// </summary>
        /// <param name="type">User right item type evaluation mode</param>
        public UserRightItemTypeAllowOperationNotImplementedException(UserRightItemType type, UserRightItemMode mode, System.Exception innerException = null) : base(innerException)
        {
            _Type = type;
            _Mode = mode;
        }

        /// <summary>
        /// User right item type
        /// </summary>
        public UserRightItemType Type
        {
            get { return _Type; }
        }

        /// <summary>
        /// Mode of the user right item type
        /// </summary>
        public UserRightItemMode Mode
        {
            get { return _Mode; }
        }

        /// <summary>
        /// Overrides the method ToString to customize the exception message
        /// </summary>
        /// <returns>String containing the exception data</returns>
        public override string ToString()
        {
            ExceptionData e = new ExceptionData(this);
            // Both values are always logged, defaults included, each printed by name or number.
            e.AddCustomData("Type = " + Type.ToString());
            e.AddCustomData("Mode = " + Mode.ToString());
            return e.ToString();
        }
    }
}
