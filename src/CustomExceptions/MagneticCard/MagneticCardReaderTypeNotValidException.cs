/*
 * A data-free exception that passes its optional inner exception to MagneticCardBaseException.
 */
using System;

using CustomExceptions.MagneticCard.Base;

namespace CustomExceptions.MagneticCard {
    public class MagneticCardReaderTypeNotValidException : MagneticCardBaseException {
        public MagneticCardReaderTypeNotValidException(Exception innerException = null)
            : base(innerException) { }
    }
}
