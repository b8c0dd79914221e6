using System;

using CustomExceptions.Entities.Users.Base;

namespace CustomExceptions.Entities.Users
{
    /// <summary>
    /// User exception that may carry a username, a user ID and an installation ID. Each constructor
    /// fills a different subset of these, and ToString adds every one that differs from its
    /// default, "" for the name and 0 for the IDs, in the order Username, ID, IDInstallation.
    /// </summary>
    public class UserNotFoundException : UserException
    {
        #region Private Data

        private int _ID;
        private int _IDInstallation;
        /// <summary>
        /// Starts empty so the constructors that take only IDs leave the name unset, which ToString
        /// then skips.
        /// </summary>
        private string _Username = "";
        #endregion

        #region Constructors

        public UserNotFoundException(Exception innerException = null) : base(innerException)
        {
            
        }

        /// <summary>
        /// Sets only the name; both IDs stay 0 and are left out of the text.
        /// </summary>
        public UserNotFoundException(string username, Exception innerException = null) : base(innerException)
        {
            _Username = username;
        }

        /// <summary>
        /// Sets only the user ID, so new UserNotFoundException(42) adds just "ID = 42".
        /// </summary>
        public UserNotFoundException(int id, Exception innerException = null) : base(innerException)
        {
            _ID = id;
        }
        public UserNotFoundException(int id, int idInstallation, Exception innerException = null) : base(innerException)
        {
            _ID = id;
            _IDInstallation = idInstallation;
        }

        #endregion

        #region Public Properties
        public string Username
        {
            get
            {
                return _Username;
            }
        }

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

            // An empty username counts as "not given" and adds nothing.
            if (!Username.Equals(""))
            {
                exceptionData.AddCustomData("Username = " + Username);
            }
            // Zero IDs are skipped, so a real ID of 0 is indistinguishable from a missing one.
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
