/*
 * Signals an electronic key that has already been programmed; it holds no data and passes an
 * optional inner exception to its base.
 */
using CustomExceptions.Entities.ElectronicKeys.Base;
using System;

namespace CustomExceptions.Entities.ElectronicKeys
{
    public class ElectronicKeyKeyHasBeenAlreadyProgrammedException : ElectronicKeysBaseException
    {
        public ElectronicKeyKeyHasBeenAlreadyProgrammedException(Exception innerException = null) : base(innerException) { }
    }
}
