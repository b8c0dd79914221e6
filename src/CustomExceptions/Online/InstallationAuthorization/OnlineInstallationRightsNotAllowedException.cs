/*
 * Reports an installation right that is not allowed, optionally by name. The optional inner
 * exception goes to OnlineInstallationRightsException, and ToString adds the name through
 * ExceptionData when one is present.
 */
using System;

using CustomExceptions.Online.Base;

namespace CustomExceptions.Online.InstallationAuthorization {
    public class OnlineInstallationRightsNotAllowedException : Base.OnlineInstallationRightsException {
        /// <summary>
        /// Starts as "" for the constructor that takes no name.
        /// </summary>
        private string _InstallationRightName = "";

        
        public OnlineInstallationRightsNotAllowedException(Exception innerException = null)
            : base(innerException) { }
        public OnlineInstallationRightsNotAllowedException(string installationRightName, Exception innerException = null)
            : base(innerException) {
            _InstallationRightName = installationRightName;
        }

        #region properties

        public string InstallationRightName {
            get {
                return _InstallationRightName;
            }
        }
        #endregion

        #region overrides
        public override string ToString() {
            ExceptionData exceptionData = new ExceptionData(this);

            // IsNullOrEmpty covers both an empty name and a null one passed in, so neither writes
            // a bare label.
            if (string.IsNullOrEmpty(InstallationRightName) == false)
                exceptionData.AddCustomData("Installation Right Name = " + InstallationRightName);

            return exceptionData.ToString();
        }
        #endregion
    }
}
