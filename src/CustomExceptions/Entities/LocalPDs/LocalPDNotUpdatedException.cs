/*
 * Carries the id of a local PD whose update failed. The id is required, so every instance is built
 * with one.
 */
using CustomExceptions.Entities.LocalPDs.Base;
using System;

namespace CustomExceptions.Entities.LocalPDs
{
    public class LocalPDNotUpdatedException : LocalPDsBaseException
    {
        #region FIELDS

        private int _ID;

        #endregion FIELDS

        #region CONSTRUCTORS

        public LocalPDNotUpdatedException(int id, Exception innerException = null)
            : base(innerException)
        {
            _ID = id;
        }

        #endregion CONSTRUCTORS

        #region PROPERTIES

        /// <summary>
        /// Gets an ID that represents the localpd that has not been updated.
        /// </summary>
        public int ID => _ID;

        #endregion PROPERTIES

        #region PUBLIC METHODS

        public override string ToString()
        {
            ExceptionData data = new ExceptionData(this);

            // There is no sentinel check, so the id is always written, including 0, which appears
            // as "ID = 0".
            data.AddCustomData("ID = " + ID.ToString());

            return data.ToString();
        }

        #endregion PUBLIC METHODS
    }
}
