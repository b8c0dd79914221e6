/*
 * Installation exception that may carry the ID of the installation being looked up. ToString
 * starts from ExceptionData and appends that ID when it is not 0.
 */
using System;

using CustomExceptions.Entities.Installation.Base;

namespace CustomExceptions.Entities.Installation
{
    public class InstallationNotFoundException : InstallationException
    {
        #region Private Data

        /// <summary>
        /// Left at 0 by the constructor that takes only an inner exception.
        /// </summary>
        private int _ID;

        #endregion

        #region Constructors

        public InstallationNotFoundException(Exception innerException = null) : base(innerException)
        {

        }

        public InstallationNotFoundException(int idInstallation, Exception innerException = null) : base(innerException)
        {
            _ID = idInstallation;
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

        #endregion

        #region Public Methods

        public override string ToString()
        {
            ExceptionData exceptionData = new ExceptionData(this);

            // Zero means no ID was supplied, so ID 0 and a missing ID give the same text; ID 5
            // yields "ID = 5".
            if (ID != 0)
            {
                exceptionData.AddCustomData("ID = " + ID.ToString());
            }

            return exceptionData.ToString();
        }

        #endregion
    }
}
