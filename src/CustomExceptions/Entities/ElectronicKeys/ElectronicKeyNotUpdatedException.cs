/*
 * Holds an installation ID, a system ID and an electronic key ID for a key update that failed, and
 * lists them in ToString through ExceptionData. All three start at int.MinValue as the "not given"
 * value. The parameterless constructor keeps that value for all three.
 */
using CustomExceptions.Entities.ElectronicKeys.Base;
using System;

namespace CustomExceptions.Entities.ElectronicKeys
{
    public class ElectronicKeyNotUpdatedException : ElectronicKeysBaseException
    {
        /// <summary>
        /// The int.MinValue defaults match the checks in ToString, so a parameterless instance adds
        /// no custom data at all.
        /// </summary>
        private int _IDInstallation = int.MinValue;
        private int _IDSystem = int.MinValue;
        private int _IDElectronicKey = int.MinValue;

        public ElectronicKeyNotUpdatedException(Exception innerException = null) : base(innerException) { } 

        public ElectronicKeyNotUpdatedException(int idInstallation, int idSystem, int idElectronicKey, Exception innerException = null) : base(innerException)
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

            // Each ID is skipped independently. For example, new(1, int.MinValue, 9) prints "ID
            // Installation = 1" and "ID Electronic Key = 9" only.
            if(IDInstallation != int.MinValue)
            {
                eD.AddCustomData("ID Installation = " + IDInstallation.ToString());    
            }

            if (IDSystem != int.MinValue)
            {
                eD.AddCustomData("ID System = " + IDSystem.ToString());
            }

            if (IDElectronicKey != int.MinValue)
            {
                eD.AddCustomData("ID Electronic Key = " + IDElectronicKey.ToString());
            }

            return eD.ToString();
        }
    }
}
