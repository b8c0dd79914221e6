/*
 * Reports a key that is not valid for a system, storing installation and system IDs that are
 * read-only after construction. ToString adds a line for each ID not equal to int.MinValue,
 * installation first.
 */
using System;


namespace CustomExceptions.Online.Validation.ElectronicKeys
{
    public class OnlineValidationGeneralCLIQGoElectronicKeyNotValidForThisSystemException : Base.OnlineValidationException
    {
        /// <summary>
        /// int.MinValue marks an ID as not given; both stay at it when only an inner exception is
        /// passed.
        /// </summary>
        int _IDInstallation = int.MinValue;
        int _IDSystem = int.MinValue;


        public OnlineValidationGeneralCLIQGoElectronicKeyNotValidForThisSystemException(Exception innerException = null)
            : base(innerException)
        {
        }

        public OnlineValidationGeneralCLIQGoElectronicKeyNotValidForThisSystemException(int idInstallation, int idSystem, Exception innerException = null)
            : base(innerException)
        {
            this._IDInstallation = idInstallation;
            this._IDSystem = idSystem;
        }

        public int IDInstallation { get { return this._IDInstallation; } }

        public int IDSystem { get { return this._IDSystem; } }

        public override string ToString()
        {
            ExceptionData data = new ExceptionData(this);
            // The installation ID is labelled "System ID Installation" and the system ID "ID
            // System"; passing 12 and int.MinValue adds only the installation line.
            if (this.IDInstallation != int.MinValue)
                data.AddCustomData("System ID Installation = " + this.IDInstallation.ToString());
            if (this.IDSystem != int.MinValue)
                data.AddCustomData("ID System = " + this.IDSystem.ToString());
            return data.ToString();
        }
    }
}
