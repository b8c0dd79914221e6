/*
 * Exception that may carry an installation ID and a user ID. It derives from UserException
 * directly, not from UserRightsException, so a catch for UserRightsException does not catch it.
 * ToString appends each nonzero ID to the ExceptionData text.
 */
using System;

using CustomExceptions.Entities.Users.Base;

namespace CustomExceptions.Entities.Users.UserRights
{
    public class UserRightsNotCreatedException : UserException
    {
        #region Private Properties

        /// <summary>
        /// Both IDs stay 0 unless the two-ID constructor is used, and 0 means "not given" in
        /// ToString.
        /// </summary>
        private int _IDInstallation;
        private int _IDUser;

        #endregion

        #region Constructors

        public UserRightsNotCreatedException(Exception innerException = null) : base(innerException)
        {

        }

        /// <summary>
        /// Order is installation ID, then user ID; swapping them mislabels both in the text.
        /// </summary>
        public UserRightsNotCreatedException(int idInstallation, int idUser, Exception innerException = null) : base(innerException)
        {
            _IDInstallation = idInstallation;
            _IDUser = idUser;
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
        public int IDUser
        {
            get
            {
                return _IDUser;
            }
        }

        #endregion

        #region Public Methods

        public override string ToString()
        {
            ExceptionData exceptionData = new ExceptionData(this);

            // (4, 0) adds only "IDInstallation = 4".
            if (IDInstallation != 0)
            {
                exceptionData.AddCustomData("IDInstallation = " + IDInstallation.ToString());
            }

            if (IDUser != 0)
            {
                exceptionData.AddCustomData("IDUser = " + IDUser.ToString());
            }

            return exceptionData.ToString();
        }

        #endregion
    }
}
