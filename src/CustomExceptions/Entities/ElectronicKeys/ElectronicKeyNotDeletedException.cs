/*
 * Records an installation ID, a system ID and an electronic key ID for a failed key delete, and
 * ToString reports them through ExceptionData. Each ID starts at int.MinValue, which works as its
 * "not given" marker. The parameterless constructor keeps all three markers, while the other
 * constructor overwrites all three.
 */
using CustomExceptions.Entities.ElectronicKeys.Base;
using System;

namespace CustomExceptions.Entities.ElectronicKeys
{
    public class ElectronicKeyNotDeletedException : ElectronicKeysBaseException
    {
        /// <summary>
        /// int.MinValue, rather than 0, marks an unset ID, so 0 and negative IDs other than
        /// int.MinValue still appear in the text.
        /// </summary>
        private int _IDInstallation = int.MinValue;
        private int _IDSystem = int.MinValue;
        private int _IDElectronicKey = int.MinValue;

        public ElectronicKeyNotDeletedException(Exception innerException = null) : base(innerException) { }

        public ElectronicKeyNotDeletedException(int idInstallation, int idSystem, int idElectronicKey, Exception innerException = null) : base (innerException)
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
            
            // Each ID is tested separately, so passing int.MinValue for just one of them hides
            // only that one while the others are still printed.
            if (IDInstallation != int.MinValue)
            {
                eD.AddCustomData("IDInstallation = " + IDInstallation.ToString());
            }

            if (IDSystem != int.MinValue)
            {
                eD.AddCustomData("IDSystem = " + IDSystem.ToString());
            }

            if (IDElectronicKey != int.MinValue)
            {
                eD.AddCustomData("IDElectornicKey = " + IDElectronicKey.ToString());
            }

            return eD.ToString();
        }
    }
}
