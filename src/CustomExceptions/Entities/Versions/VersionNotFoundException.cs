/*
 * Version exception that may carry an installation type byte. ToString builds the ExceptionData
 * text and adds the type when it is not 0, under the label "Installation type", which has a space,
 * unlike the InstallationType label used elsewhere.
 */
using System;

using CustomExceptions.Entities.Versions.Base;

namespace CustomExceptions.Entities.Versions
{
    public class VersionNotFoundException : VersionsException
    {
        #region Private Data

        /// <summary>
        /// Stays 0 when the bare constructor runs, and 0 is read as "not given".
        /// </summary>
        private byte _InstallationType;

        #endregion

        #region Constructors

        public VersionNotFoundException(Exception innerException = null) : base(innerException)
        {

        }

        public VersionNotFoundException(byte installationType, Exception innerException = null) : base(innerException)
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

            // Type 2 adds "Installation type = 2"; type 0 adds nothing.
            if (InstallationType != 0)
            {
                exceptionData.AddCustomData("Installation type = " + InstallationType.ToString());
            }

            return exceptionData.ToString();
        }

        #endregion
    }
}
