/*
 * Exception that records which installation type already restricts a UI element, keeping it in a
 * read-only property so handlers can inspect it.
 */
using CustomExceptions.UIModel.Restrictions.Base;
using System;
using Types.General;

namespace CustomExceptions.UIModel.Restrictions
{
    public class UIAlreadyRestrictedByInstallationTypeException : RestrictionsBaseException
    {
        private InstallationType _InstallationType;

        public UIAlreadyRestrictedByInstallationTypeException(InstallationType installationType, System.Exception innerException = null) : base(innerException)
        {
            _InstallationType = installationType;
        }

        public InstallationType InstallationType
        {
            get { return _InstallationType; }
        }

        /// <summary>
        /// Produces the log text: the ExceptionData header, then one custom data line such as
        /// InstallationType = value.
        /// </summary>
        public override string ToString()
        {
            ExceptionData e = new ExceptionData(this);
            e.AddCustomData("InstallationType = " + InstallationType.ToString());
            return e.ToString();
        }
    }
}
