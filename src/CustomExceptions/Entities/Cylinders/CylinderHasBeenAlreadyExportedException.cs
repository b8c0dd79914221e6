/*
 * Payload-free exception for a cylinder that was already exported; inner exception optional, null
 * by default.
 */
using CustomExceptions.Entities.Cylinders.Base;
using System;

namespace CustomExceptions.Entities.Cylinders
{
    public class CylinderHasBeenAlreadyExportedException : CylindersBaseException
    {
        public CylinderHasBeenAlreadyExportedException (Exception innerException = null)
            : base(innerException)
        {
        }
    }
}
