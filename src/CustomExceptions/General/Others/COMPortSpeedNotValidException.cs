/*
 * Reports a COM port speed that is not valid, with the speed value optional. ToString adds the
 * value through ExceptionData only when a real one was supplied.
 */
using System;

using CustomExceptions.General.Others.Base;

namespace CustomExceptions.General.Others {
    public class COMPortSpeedNotValidException : OthersBaseException {
        /// <summary>
        /// -255 means no speed was given.
        /// </summary>
        private int _COMPortSpeed = -255;
        
        public COMPortSpeedNotValidException(Exception innerException = null)
            : base(innerException) {}
        public COMPortSpeedNotValidException(int comPortSpeed, Exception innerException = null)
            : base(innerException) {
            _COMPortSpeed = comPortSpeed;
        }

        #region properties
        public int COMPortSpeed {
            get {
                return _COMPortSpeed;
            }
        }
        #endregion

        #region overrides
        public override string ToString() {
            ExceptionData exceptionData = new ExceptionData(this);

            // For example, a speed of 9600 adds "COMPort Speed= 9600", while -255 adds nothing.
            if (COMPortSpeed != -255)
                exceptionData.AddCustomData("COMPort Speed= " + COMPortSpeed.ToString());

            return exceptionData.ToString();
        }
        #endregion
    }
}
