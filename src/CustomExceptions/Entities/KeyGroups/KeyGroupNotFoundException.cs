using CustomExceptions.Entities.KeyGroups.Base;
using System;

namespace CustomExceptions.Entities.KeyGroups
{
    /// <summary>
    /// Thrown when a key group lookup finds nothing; it records the installation, system and key
    /// group identifiers.
    /// </summary>
    public class KeyGroupNotFoundException : KeyGroupsBaseException
    {
        #region FIELDS

        /// <summary>
        /// int.MinValue marks an identifier as not supplied and is skipped by ToString.
        /// </summary>
        private int _IDInstallation = int.MinValue;
        private int _IDSystem = int.MinValue;
        private int _IDKeyGroup = int.MinValue;

        #endregion FIELDS

        #region CONSTRUCTORS

        public KeyGroupNotFoundException(Exception innerException = null)
            : base(innerException)
        {
        }

        public KeyGroupNotFoundException(int idInstallation, int idSystem, int idKeyGroup, Exception innerException = null)
            : base(innerException)
        {
            _IDInstallation = idInstallation;
            _IDSystem = idSystem;
            _IDKeyGroup = idKeyGroup;
        }

        #endregion CONSTRUCTORS

        #region PROPERTIES

        /// <summary>
        /// Gets an IDInstallation that represents the installation used to find the keygroup.
        /// </summary>
        public int IDInstallation => _IDInstallation;

        /// <summary>
        /// Gets a IDSystem that represents the hotel used to find the keygroup.
        /// </summary>
        public int IDSystem => _IDSystem;

        /// <summary>
        /// Gets an ID that represents the keygroup that wasn't found.
        /// </summary>
        public int IDKeyGroup => _IDKeyGroup;

        #endregion PROPERTIES

        #region PUBLIC METHODS

        public override string ToString()
        {
            ExceptionData data = new ExceptionData(this);

            // Identifiers are written in a fixed order and only when set; labels here contain
            // spaces.
            if (IDInstallation != int.MinValue)
                data.AddCustomData("ID Installation = " + IDInstallation.ToString());

            if (IDSystem != int.MinValue)
                data.AddCustomData("ID System = " + IDSystem.ToString());

            if (IDKeyGroup != int.MinValue)
                data.AddCustomData("ID KeyGroup = " + IDKeyGroup.ToString());

            return data.ToString();
        }

        #endregion PUBLIC METHODS
    }
}
