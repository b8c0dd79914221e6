/*
 * User exception that may carry a user ID and an installation ID. ToString builds the
 * ExceptionData text and appends each of the two only when it is not 0, user ID before
 * installation ID.
 */
using System;

using CustomExceptions.Entities.Users.Base;

namespace CustomExceptions.Entities.Users
{
    public class UserIsNotActiveException : UserException
    {
        #region Private Data

        /// <summary>
        /// Zero in either field means that value was not supplied, which is what the bare
        /// constructor leaves.
        /// </summary>
        private int _ID;
        private int _IDInstallation;

        #endregion

        #region Constructors

        public UserIsNotActiveException(Exception innerException = null) : base(innerException)
        {
            
        }

        /// <summary>
        /// Argument order is user ID, then installation ID, matching the order ToString prints
        /// them.
        /// </summary>
        public UserIsNotActiveException(int id, int idInstallation, Exception innerException = null) : base(innerException)
        {
            _ID = id;
            _IDInstallation = idInstallation;
        }

        #endregion

        #region Public Properties

        public int ID
        {
            get
            {
                return _ID;
            }
        }

        public int IDInstallation
        {
            get
            {
                return _IDInstallation;
            }
        }

        #endregion

        #region Public Methods

        public override string ToString()
        {
            ExceptionData exceptionData = new ExceptionData(this);

            // The checks are independent: (0, 4) adds only "IDInstallation = 4", and (0, 0) adds
            // nothing beyond ExceptionData's own content.
            if (ID != 0)
            {
                exceptionData.AddCustomData("ID = " + ID.ToString());
            }

            if (IDInstallation != 0)
            {
                exceptionData.AddCustomData("IDInstallation = " + IDInstallation.ToString());
            }

            return exceptionData.ToString();
        }

        #endregion
    }
}
