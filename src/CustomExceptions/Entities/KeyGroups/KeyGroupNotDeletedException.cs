/*
 * Carries the installation, system and key-group ids of a failed key-group delete. ToString writes
 * each id that differs from the int.MinValue sentinel.
 */
using CustomExceptions.Entities.KeyGroups.Base;
using System;

namespace CustomExceptions.Entities.KeyGroups
{
    public class KeyGroupNotDeletedException : KeyGroupsBaseException
    {
        #region FIELDS

        /// <summary>
        /// All three ids start at int.MinValue, so the parameterless constructor produces text with
        /// none of them.
        /// </summary>
        private int _IDInstallation = int.MinValue;
        private int _IDSystem = int.MinValue;
        private int _IDKeyGroup = int.MinValue;

        #endregion FIELDS

        #region CONSTRUCTORS

        public KeyGroupNotDeletedException(Exception innerException = null)
            : base(innerException)
        {
        }

        /// <summary>
        /// Stores the three ids as given, without any check, so a caller can pass int.MinValue to
        /// keep a single id out of the text.
        /// </summary>
        public KeyGroupNotDeletedException(int idInstallation, int idSystem, int idKeyGroup, Exception innerException = null)
            : base(innerException)
        {
            _IDInstallation = idInstallation;
            _IDSystem = idSystem;
            _IDKeyGroup = idKeyGroup;
        }

        #endregion CONSTRUCTORS

        #region PROPERTIES

        public int IDInstallation => _IDInstallation;

        public int IDSystem => _IDSystem;

        public int IDKeyGroup => _IDKeyGroup;

        #endregion PROPERTIES

        #region PUBLIC METHODS

        public override string ToString()
        {
            ExceptionData data = new ExceptionData(this);

            // Each id is checked on its own, so a partial set is possible: for (5, int.MinValue,
            // 9) the text gets "IDInstallation = 5" and then "IDKeyGroup = 9" only.
            if (IDInstallation != int.MinValue)
                data.AddCustomData("IDInstallation = " + IDInstallation.ToString());

            if (IDSystem != int.MinValue)
                data.AddCustomData("IDSystem = " + IDSystem.ToString());

            if (IDKeyGroup != int.MinValue)
                data.AddCustomData("IDKeyGroup = " + IDKeyGroup.ToString());

            return data.ToString();
        }

        #endregion PUBLIC METHODS
    }
}
