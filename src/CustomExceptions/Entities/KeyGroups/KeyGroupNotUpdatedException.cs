using CustomExceptions.Entities.KeyGroups.Base;
using System;

namespace CustomExceptions.Entities.KeyGroups
{
    /// <summary>
    /// Thrown when a key group update does not succeed; it records the installation, system and key
    /// group identifiers.
    /// </summary>
    public class KeyGroupNotUpdatedException : KeyGroupsBaseException
    {
        #region FIELDS

        /// <summary>
        /// int.MinValue marks each identifier as not supplied.
        /// </summary>
        private int _IDInstallation = int.MinValue;
        private int _IDSystem = int.MinValue;
        private int _IDKeyGroup = int.MinValue;

        #endregion FIELDS

        #region CONSTRUCTORS

        public KeyGroupNotUpdatedException(Exception innerException = null)
            : base(innerException)
        {
        }

        public KeyGroupNotUpdatedException(int idInstallation, int idSystem, int idKeyGroup, Exception innerException = null)
            : base(innerException)
        {
            _IDInstallation = idInstallation;
            _IDSystem = idSystem;
            _IDKeyGroup = idKeyGroup;
        }

        #endregion CONSTRUCTORS

        #region PROPERTIES

        /// <summary>
        /// Gets an IDInstallation that represents the installation used to update the keygroup.
        /// </summary>
        public int IDInstallation => _IDInstallation;

        /// <summary>
        /// Gets a IDSystem that represents the hotel used to update the keygroup.
        /// </summary>
        public int IDSystem => _IDSystem;

        /// <summary>
        /// Gets an ID that represents the keygroup that wasn't updated.
        /// </summary>
        public int IDKeyGroup => _IDKeyGroup;

        #endregion PROPERTIES

        #region PUBLIC METHODS

        public override string ToString()
        {
            ExceptionData data = new ExceptionData(this);

            // Only identifiers other than int.MinValue are written; for example (2, 4,
            // int.MinValue) prints the installation and system only.
            if (IDInstallation != int.MinValue)
                data.AddCustomData("ID Installation = " + IDInstallation.ToString());

            if (IDSystem != int.MinValue)
                data.AddCustomData("ID System = " + IDSystem.ToString());

            if (IDKeyGroup != int.MinValue)
                data.AddCustomData("ID Key Group = " + IDKeyGroup.ToString());

            return data.ToString();
        }

        #endregion PUBLIC METHODS
    }
}
