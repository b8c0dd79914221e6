/*
 * Payload-free exception for a cylinder already programmed; only an optional inner exception is
 * forwarded to the base.
 */
using CustomExceptions.Entities.Cylinders.Base;
using System;

namespace CustomExceptions.Entities.Cylinders
{
    public class CylinderHasBeenAlreadyProgrammedException : CylindersBaseException
    {
        public CylinderHasBeenAlreadyProgrammedException(Exception innerException = null)
            : base(innerException)
        {
        }
    }
}
