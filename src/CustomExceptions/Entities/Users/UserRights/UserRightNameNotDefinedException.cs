/*
 * User-rights exception that may carry one of three values: a UserRightItemType, a
 * UserRightSOItemType or a right ID. Each constructor other than the bare one sets exactly one of
 * them, and ToString appends every field that differs from its own sentinel, so usually one entry
 * appears.
 */
using System;

using CustomExceptions.Entities.Users.UserRights.Base;
using OnlineSOs.Enumerations.UserRights;
using Types.Services.Users.UserRights;

namespace CustomExceptions.Entities.Users.UserRights
{
    public class UserRightNameNotDefinedException : UserRightsException
    {
        #region Private Data

        /// <summary>
        /// No initializer, so it holds the enum's zero value unless the type constructor sets it,
        /// and ToString skips that value.
        /// </summary>
        private UserRightItemType _Type;
        /// <summary>
        /// None is the "unset" marker compared against in ToString.
        /// </summary>
        private UserRightSOItemType _SOType = UserRightSOItemType.None;
        /// <summary>
        /// -255 marks "no right ID", since 0 may be a real ID; new
        /// UserRightNameNotDefinedException(5) leaves Type and SOType at their markers and prints
        /// only "IDRight = 5".
        /// </summary>
        private int _IDRight = -255;

        #endregion

        #region Constructors

        public UserRightNameNotDefinedException(Exception innerException = null)
                                                                : base(innerException)
        {

        }

        public UserRightNameNotDefinedException(UserRightItemType type, Exception innerException = null) 
                                                                                : base(innerException)
        {
            _Type = type;
        }

        public UserRightNameNotDefinedException(int idRight, Exception innerException = null)
                                                                                : base(innerException)
        {
            _IDRight = idRight;
        }

        /// <summary>
        /// Same parameter name as the UserRightItemType constructor, but overload resolution picks
        /// this one for a UserRightSOItemType argument.
        /// </summary>
        public UserRightNameNotDefinedException(UserRightSOItemType type,
                                                Exception innerException = null) 
                                                    : base(innerException)
        {
            _SOType = type;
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
        public UserRightSOItemType SOType
        {
            get
            {
                return _SOType;
            }
        }
        public int IDRight
        {
            get
            {
                return _IDRight;
            }
        }

        #endregion

        #region Public Methods

        public override string ToString()
        {
            ExceptionData exceptionData = new ExceptionData(this);

            // A Type equal to the enum's zero value is omitted even when passed in on purpose.
            if (Type != default(UserRightItemType)) 
            {
                exceptionData.AddCustomData("Type = " + Type.ToString());
            }
            // A real right ID of -255 is omitted, since it matches the marker.
            if (IDRight != -255)
            {
                exceptionData.AddCustomData("IDRight = " + IDRight.ToString());
            }
            if (SOType != UserRightSOItemType.None)
            {
                exceptionData.AddCustomData("SOType = " + SOType.ToString());
            }

            return exceptionData.ToString();
        }

        #endregion
    }
}
