/*
 * Installation exception that may hold the installation type byte involved. ToString builds the
 * usual ExceptionData text and adds the type only when it is not 0.
 */
using System;

using CustomExceptions.Entities.Installation.Base;

namespace CustomExceptions.Entities.Installation
{
    public class InstallationTypeNotValidException : InstallationException
    {
        #region Private Data

        /// <summary>
        /// Defaults to 0, the value ToString treats as unset, when the constructor without a type
        /// runs.
        /// </summary>
        private byte _InstallationType;

        #endregion

        #region Constructors

        public InstallationTypeNotValidException(Exception innerException = null) : base(innerException)
        {

        }

        public InstallationTypeNotValidException(byte installationType, Exception innerException = null) : base(innerException)
        {
            _InstallationType = installationType;
        }

        #endregion

        #region Public Properties

        public byte InstallationType
        {
            get
            {
                return _InstallationType;
            }
        }

        #endregion

        #region Public Methods

        public override string ToString()
        {
            ExceptionData exceptionData = new ExceptionData(this);

            // Type 0 cannot be told apart from "not given" and is omitted; type 3 adds
            // "InstallationType = 3" to the text.
            if (InstallationType != 0)
            {
                exceptionData.AddCustomData("InstallationType = " + InstallationType.ToString());
            }

            return exceptionData.ToString();
        }

        #endregion
    }
}
