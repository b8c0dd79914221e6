/*
 * Reports a key that is not valid for a key group, holding the installation, system and key group
 * IDs. ToString adds one line per ID that differs from int.MinValue, in the order installation,
 * system, key group, so any subset of the IDs can appear.
 */
using System;


namespace CustomExceptions.Online.Validation.ElectronicKeys
{
    public class OnlineValidationElectronicKeyNotValidForThisKeyGroupException : Base.OnlineValidationException
    {
        /// <summary>
        /// int.MinValue marks each ID as unset; the first constructor leaves all three at it, and
        /// ToString then adds no custom lines.
        /// </summary>
        int _IDInstallation = int.MinValue;
        int _IDSystem = int.MinValue;
        int _IDKeyGroup = int.MinValue;


        public OnlineValidationElectronicKeyNotValidForThisKeyGroupException(Exception innerException = null)
            : base(innerException)
        {
        }

        public OnlineValidationElectronicKeyNotValidForThisKeyGroupException(int idInstallation, int idSystem, int idKeyGroup, Exception innerException = null)
            : base(innerException)
        {
            this._IDInstallation = idInstallation;
            this._IDSystem = idSystem;
            this._IDKeyGroup = idKeyGroup;
        }

        public int IDInstallation { get { return this._IDInstallation; } }

        public int IDSystem { get { return this._IDSystem; } }

        public int IDKeyGroup { get { return this._IDKeyGroup; } }

        public override string ToString()
        {
            ExceptionData data = new ExceptionData(this);
            // The installation ID is labelled "System ID Installation"; with IDs 3, 7 and
            // int.MinValue only the first two lines are added.
            if (this.IDInstallation != int.MinValue)
                data.AddCustomData("System ID Installation = " + this.IDInstallation.ToString());
            if (this.IDSystem != int.MinValue)
                data.AddCustomData("ID System = " + this.IDSystem.ToString());
            if (this.IDKeyGroup != int.MinValue)
                data.AddCustomData("ID KeyGroup = " + this.IDKeyGroup.ToString());
            return data.ToString();
        }
    }
}
