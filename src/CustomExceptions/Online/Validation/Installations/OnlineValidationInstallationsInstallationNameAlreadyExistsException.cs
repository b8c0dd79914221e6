/*
 * Reports an installation name that already exists, carrying the name so ToString can show it.
 */
using System;


namespace CustomExceptions.Online.Validation.Installations
{
    public class OnlineValidationInstallationsInstallationNameAlreadyExistsException : Base.OnlineValidationException
    {
        /// <summary>
        /// Starts empty rather than null, but the second constructor stores whatever it is given,
        /// null included.
        /// </summary>
        string _InstallationName = "";


        public OnlineValidationInstallationsInstallationNameAlreadyExistsException(Exception innerException = null)
            : base(innerException)
        {
        }

        public OnlineValidationInstallationsInstallationNameAlreadyExistsException(string installationName, Exception innerException = null)
            : base(innerException)
        {
            this._InstallationName = installationName;
        }

        public string InstallationName { get { return this._InstallationName; } }

        public override string ToString()
        {
            ExceptionData data = new ExceptionData(this);
            // IsNullOrEmpty treats null and the empty default alike, so neither adds a line; a
            // name of only spaces still does.
            if (!string.IsNullOrEmpty(this.InstallationName))
                data.AddCustomData("Installation Name = " + this.InstallationName);
            return data.ToString();
        }
    }
}
