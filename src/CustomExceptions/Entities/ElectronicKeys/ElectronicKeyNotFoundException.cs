/*
 * Stores an installation ID, a system ID and an electronic key ID for a key that was not found,
 * and ToString reports them through ExceptionData. Each ID starts at -255, which stands for "not
 * given". The parameterless constructor leaves all three at that value.
 */
using CustomExceptions.Entities.ElectronicKeys.Base;
using System;

namespace CustomExceptions.Entities.ElectronicKeys
{
    public class ElectronicKeyNotFoundException  : ElectronicKeysBaseException
    {
        /// <summary>
        /// -255 is the unset marker here, so every other int value, including 0, is printed.
        /// </summary>
        private int _IDInstallation = -255;
        private int _IDSystem = -255;
        private int _IDElectronicKey = -255;

        public ElectronicKeyNotFoundException(Exception innerException = null) : base(innerException) { }

        public ElectronicKeyNotFoundException(int idInstallation, int idSystem, int idElectronicKey, Exception innerException = null) : base(innerException)
        {
            _IDInstallation = idInstallation;
            _IDSystem = idSystem;
            _IDElectronicKey = idElectronicKey;
        }

        public int IDInstallation { get { return _IDInstallation; } } 
        public int IDSystem { get { return _IDSystem; } }
        public int IDElectronicKey { get { return _IDElectronicKey; } }

        public override string ToString()
        {
            ExceptionData eD = new ExceptionData(this);

            // Each ID is checked on its own. For example, new(3, -255, 7) prints the installation
            // and key IDs and leaves out the system ID.
            if (IDInstallation != -255)
            {
                eD.AddCustomData("ID Installation = " + IDInstallation.ToString());
            }

            if (IDSystem != -255)
            {
                eD.AddCustomData("ID System = " + IDSystem.ToString());
            }

            if (IDElectronicKey != -255)
            {
                eD.AddCustomData("ID ElectronicKey = " + IDElectronicKey.ToString());
            }

            return eD.ToString();
        }
    }
}
