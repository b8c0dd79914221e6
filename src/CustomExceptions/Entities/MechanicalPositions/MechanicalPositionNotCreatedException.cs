/*
 * Has no data of its own; the single constructor passes an optional inner exception, null by
 * default, to the mechanical-position base.
 */
using CustomExceptions.Entities.MechanicalPositions.Base;
using System;

namespace CustomExceptions.Entities.MechanicalPositions
{
    public class MechanicalPositionNotCreatedException : MechanicalPositionsBaseException
    {
        #region CONSTRUCTORS

        public MechanicalPositionNotCreatedException(Exception innerException = null)
            : base(innerException)
        {
        }

        #endregion CONSTRUCTORS
    }
}
