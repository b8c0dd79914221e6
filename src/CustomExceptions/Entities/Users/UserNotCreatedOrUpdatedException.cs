/*
 * User exception that may carry an installation ID and a user ID. ToString appends whichever of
 * them is not 0, installation first, to the ExceptionData text.
 */
using System;

using CustomExceptions.Entities.Users.Base;

namespace CustomExceptions.Entities.Users
{
    public class UserNotCreatedOrUpdatedException : UserException
    {
        #region Private Data

        /// <summary>
        /// Both fields stay 0, meaning "not given", when the bare constructor is used.
        /// </summary>
        private int _IDInstallation;
        private int _ID;

        #endregion

        #region Constructors

        public UserNotCreatedOrUpdatedException(Exception innerException = null) : base(innerException)
        {
            
        }

        /// <summary>
        /// Takes the installation ID first and the user ID second, unlike UserIsDeletedException
        /// and UserNotDeletedException; swapping them mislabels both numbers in the text.
        /// </summary>
        public UserNotCreatedOrUpdatedException(int idInstallation, int id, Exception innerException = null) : base(innerException)
        {
            _IDInstallation = idInstallation;
            _ID = id;
        }

        #endregion

        #region Public Properties

        public int IDInstallation
        {
            get
            {
                return _IDInstallation;
            }
        }
        public int ID
        {
            get
            {
                return _ID;
            }
        }

        #endregion

        #region Public Methods

        public override string ToString()
        {
            ExceptionData exceptionData = new ExceptionData(this);

            // Installation is listed before the user here; with (3, 0) the text gets only
            // "IDInstallation = 3".
            if (IDInstallation != 0)
            {
                exceptionData.AddCustomData("IDInstallation = " + IDInstallation.ToString());
            }
            // A user ID of 0 is treated as absent and left out.
            if (ID != 0)
            {
                exceptionData.AddCustomData("ID = " + ID.ToString());
            }

            return exceptionData.ToString();
        }

        #endregion
    }
}
