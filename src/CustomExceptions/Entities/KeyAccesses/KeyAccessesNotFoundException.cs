using CustomExceptions.Entities.KeyAccesses.Base;
using OnlineSOs.Enumerations.KeyAccesses;
using System;

namespace CustomExceptions.Entities.KeyAccesses
{
    /// <summary>
    /// Thrown when key accesses are not found; it records the installation, system, key and access
    /// key type.
    /// </summary>
    public class KeyAccessesNotFoundException : KeyAccessesBaseException
    {
        #region FIELDS

        private int _IDInstallation = int.MinValue;
        private int _IDSystem = int.MinValue;
        private int _IDKey = int.MinValue;
        /// <summary>
        /// The key type starts as Unknown when the parameterless constructor is used.
        /// </summary>
        private KeyTypeAccessesSO _KeyType = KeyTypeAccessesSO.Unknown;

        #endregion FIELDS

        #region CONSTRUCTORS

        public KeyAccessesNotFoundException(Exception innerException = null)
            : base(innerException)
        {
        }

        public KeyAccessesNotFoundException(int idInstallation, int idSystem, int idKey, KeyTypeAccessesSO keyType, Exception innerException = null)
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
        /// Gets an IDInstallation that represents the installation used to find the keyaccess.
        /// </summary>
        public int IDInstallation => _IDInstallation;

        /// <summary>
        /// Gets a IDSystem that represents the hotel used to find the keyaccess.
        /// </summary>
        public int IDSystem => _IDSystem;

        /// <summary>
        /// Gets an ID that represents the key whose accesses weren't found.
        /// </summary>
        public int IDKey => _IDKey;

        /// <summary>
        /// Gets a KeyType that represents the keytype of keyaccess to find.
        /// </summary>
        public KeyTypeAccessesSO KeyType => _KeyType;

        #endregion PROPERTIES

        #region PUBLIC METHODS

        public override string ToString()
        {
            ExceptionData data = new ExceptionData(this);

            // Only the three integer identifiers are written, each when not int.MinValue; the key
            // type is left out of the text.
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
