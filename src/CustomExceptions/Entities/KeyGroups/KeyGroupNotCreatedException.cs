/*
 * Records the id of a key group that failed to be created, and ToString appends that id to the
 * text built by ExceptionData.
 */
using CustomExceptions.Entities.KeyGroups.Base;
using System;

namespace CustomExceptions.Entities.KeyGroups
{
    public class KeyGroupNotCreatedException : KeyGroupsBaseException
    {
        #region FIELDS

        /// <summary>
        /// There is no sentinel here, so the parameterless constructor leaves this at 0.
        /// </summary>
        private int _ID;

        #endregion FIELDS

        #region CONSTRUCTORS

        public KeyGroupNotCreatedException(Exception innerException = null)
            : base(innerException)
        {
        }

        public KeyGroupNotCreatedException(int id, Exception innerException = null)
            : base(innerException)
        {
            _ID = id;
        }

        #endregion CONSTRUCTORS

        #region PROPERTIES

        /// <summary>
        /// Gets an ID that represents the keygroup that wasn't created.
        /// </summary>
        public int ID => _ID;

        #endregion PROPERTIES

        #region PUBLIC METHODS

        public override string ToString()
        {
            ExceptionData data = new ExceptionData(this);

            // Written unconditionally, so an instance from the parameterless constructor reports
            // "ID = 0", the same text as a real id of 0.
            data.AddCustomData("ID = " + ID.ToString());

            return data.ToString();
        }

        #endregion PUBLIC METHODS
    }
}
