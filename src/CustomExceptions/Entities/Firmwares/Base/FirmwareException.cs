/*
 * Common base for firmware errors, forwarding its required inner exception to EntityException.
 */
using System;
using CustomExceptions.Entities.Base;

namespace CustomExceptions.Entities.Firmwares.Base
{
    public class FirmwareException : EntityException
    {
        public FirmwareException(Exception innerException) : base(innerException) { }
    }
}
