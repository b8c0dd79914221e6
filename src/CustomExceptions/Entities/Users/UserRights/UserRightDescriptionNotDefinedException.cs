/*
 * User-rights exception that always carries a UserRightItemType, set by its one constructor.
 * ToString builds the ExceptionData text and always appends the type, with no check for a default
 * value.
 */
using System;

using CustomExceptions.Entities.Users.UserRights.Base;
using Types.Services.Users.UserRights;

namespace CustomExceptions.Entities.Users.UserRights
{
    public class UserRightDescriptionNotDefinedException : UserRightsException
    {
        private UserRightItemType _Type;

        #region Constructors

        public UserRightDescriptionNotDefinedException(UserRightItemType type, Exception innerException = null) : base(innerException)
        {
            _Type = type;
        }

        #endregion

        #region Public Properties

        public UserRightItemType Type
        {
            get
            {
                return _Type;
            }
        }

        #endregion

        #region Public Methods

        public override string ToString()
        {
            ExceptionData exceptionData = new ExceptionData(this);

            // Added without condition, so even the enum's zero value is printed by name or number.
            exceptionData.AddCustomData("Type = " + Type.ToString());

            return exceptionData.ToString();
        }

        #endregion
    }
}
