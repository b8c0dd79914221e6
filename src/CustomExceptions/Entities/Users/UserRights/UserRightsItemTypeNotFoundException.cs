/*
 * User-rights exception that keeps the IUserRightItems instance and the UserRightItemType given to
 * its one constructor. Both are exposed through properties, but ToString appends only the item
 * type to the ExceptionData text.
 */
using System;

using CustomExceptions.Entities.Users.UserRights.Base;
using Interfaces.Services.Users;
using Types.Services.Users.UserRights;

namespace CustomExceptions.Entities.Users.UserRights
{
    public class UserRightsItemTypeNotFoundException : UserRightsException
    {
        #region Private Data

        /// <summary>
        /// Kept only for handlers that read UserRights; ToString never formats it.
        /// </summary>
        private IUserRightItems _UserRights;
        private UserRightItemType _ItemType;

        #endregion

        #region Constructors

        /// <summary>
        /// Both values are required arguments, with only the inner exception optional, so the
        /// fields are always whatever the caller passed.
        /// </summary>
        public UserRightsItemTypeNotFoundException(IUserRightItems userRights,
                                                   UserRightItemType itemType,
                                                   Exception innerException = null)
                                                                : base(innerException) 
        {
            _UserRights = userRights;
            _ItemType = itemType;                                                                                  
        }

        #endregion

        #region Public Properties

        public IUserRightItems UserRights
        {
            get
            {
                return _UserRights;
            }
        }
        public UserRightItemType ItemType
        {
            get
            {
                return _ItemType;
            }
        }

        #endregion

        #region Public Methods

        public override string ToString()
        {
            ExceptionData exceptionData = new ExceptionData(this);
            
            // Added without condition; the enum's zero value prints too.
            exceptionData.AddCustomData("ItemType = " + ItemType.ToString());

            return exceptionData.ToString();
        }

        #endregion
    }
}
