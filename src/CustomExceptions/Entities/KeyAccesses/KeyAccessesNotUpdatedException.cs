using CustomExceptions.Entities.KeyAccesses.Base;
using OnlineSOs.Enumerations.Keys;
using System;

namespace CustomExceptions.Entities.KeyAccesses
{
    /// <summary>
    /// Thrown when key accesses cannot be updated; it records the installation, system, key and key
    /// type.
    /// </summary>
    public class KeyAccessesNotUpdatedException : KeyAccessesBaseException
    {
        #region FIELDS

        /// <summary>
        /// The key type has no sentinel and keeps its enum default when not supplied.
        /// </summary>
        private KeyTypeSO _KeyType;
        private int _IDInstallation = int.MinValue;
        private int _IDSystem = int.MinValue;
        private int _IDKey = int.MinValue;

        #endregion FIELDS

        #region CONSTRUCTORS

        public KeyAccessesNotUpdatedException(Exception innerException = null)
            : base(innerException)
        {
        }

        public KeyAccessesNotUpdatedException(int idInstallation, int idSystem, int idKey, KeyTypeSO keyType, Exception innerException = null)
            : base(innerException)
        {
            _IDInstallation = idInstallation;
            _IDSystem = idSystem;
            _IDKey = idKey;
            _KeyType = keyType;
        }

        #endregion CONSTRUCTORS

        #region PROPERTIES

        /// <summary>
        /// Gets an IDInstallation that represents the installation used to update the keyaccess.
        /// </summary>
        public int IDInstallation => _IDInstallation;

        /// <summary>
        /// Gets a IDSystem that represents the hotel used to update the keyaccess.
        /// </summary>
        public int IDSystem => _IDSystem;

        /// <summary>
        /// Gets an ID that represents the key whose accesses weren't updated.
        /// </summary>
        public int IDKey => _IDKey;

        /// <summary>
        /// Gets a KeyType that represents the keytype of keyaccess to update.
        /// </summary>
        public KeyTypeSO KeyType => _KeyType;

        #endregion PROPERTIES

        #region PUBLIC METHODS

        public override string ToString()
        {
            ExceptionData data = new ExceptionData(this);

            // Identifiers equal to int.MinValue are skipped; IDKey is printed under the label "ID
            // KeyGroup".
            if (IDInstallation != int.MinValue)
                data.AddCustomData("ID Installation = " + IDInstallation.ToString());

            if (IDSystem != int.MinValue)
                data.AddCustomData("ID System = " + IDSystem.ToString());

            if (IDKey != int.MinValue)
                data.AddCustomData("ID KeyGroup = " + IDKey.ToString());

            return data.ToString();
        }

        #endregion PUBLIC METHODS
    }
}
