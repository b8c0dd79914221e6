/*
 * Parent type for the mechanical-position exceptions; the inner exception goes unchanged to
 * EntityException.
 */
using CustomExceptions.Entities.Base;
using System;

namespace CustomExceptions.Entities.MechanicalPositions.Base
{
    public class MechanicalPositionsBaseException : EntityException
    {
        public MechanicalPositionsBaseException(Exception innerException)
            : base(innerException)
        {
        }
    }
}
