/*
 * Carries the id of a mechanical position whose update failed; the only constructor requires that
 * id.
 */
using CustomExceptions.Entities.MechanicalPositions.Base;
using System;

namespace CustomExceptions.Entities.MechanicalPositions
{
    public class MechanicalPositionNotUpdatedException : MechanicalPositionsBaseException
    {
        #region FIELDS

        /// <summary>
        /// The constructor always sets this field, so no sentinel default appears.
        /// </summary>
        private int _ID;

        #endregion FIELDS

        #region CONSTRUCTORS

        public MechanicalPositionNotUpdatedException(int id, Exception innerException = null)
            : base(innerException)
        {
            _ID = id;
        }

        #endregion CONSTRUCTORS

        #region PROPERTIES

        /// <summary>
        /// Gets an ID that represents the mechanicalposition that has not been updated.
        /// </summary>
        public int ID => _ID;

        #endregion PROPERTIES

        #region PUBLIC METHODS

        public override string ToString()
        {
            ExceptionData data = new ExceptionData(this);

            // Written with no check, so an id of 0 still shows as "ID = 0".
            data.AddCustomData("ID = " + ID.ToString());

            return data.ToString();
        }

        #endregion PUBLIC METHODS
    }
}
