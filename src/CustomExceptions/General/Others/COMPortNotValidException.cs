/*
 * Reports a COM port that is not valid, with the port number optional. ToString adds the number to
 * the ExceptionData text only when one was supplied.
 */
using System;

using CustomExceptions.General.Others.Base;

namespace CustomExceptions.General.Others {
    public class COMPortNotValidException : OthersBaseException {
        /// <summary>
        /// -255 marks that no port was given, and the constructor without a port leaves it in
        /// place.
        /// </summary>
        private int _COMPort = -255;
        
        public COMPortNotValidException(Exception innerException = null)
            : base(innerException) {}
        public COMPortNotValidException(int comPort, Exception innerException = null)
            : base(innerException) {
            _COMPort = comPort;
        }

        #region properties
        public int COMPort {
            get {
                return _COMPort;
            }
        }
        #endregion

        #region overrides
        public override string ToString() {
            ExceptionData exceptionData = new ExceptionData(this);

            // A port passed in as -255 cannot be told apart from no port, so it is left out too.
            if (COMPort != -255)
                exceptionData.AddCustomData("COMPort = " + COMPort.ToString());

            return exceptionData.ToString();
        }
        #endregion
    }
}
