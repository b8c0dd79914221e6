/*
 * Reports a failure to open the magnetic card reader's serial port and records the port number and
 * baud rate. ToString adds both to the ExceptionData text, and the optional inner exception goes
 * to MagneticCardBaseException.
 */
using System;

using CustomExceptions.MagneticCard.Base;

namespace CustomExceptions.MagneticCard {
    public class OpenMagneticCardReaderSerialPortException : MagneticCardBaseException {
        private int _ComPort;
        private int _BaudRate;
        
        public OpenMagneticCardReaderSerialPortException(int comPort, int baudRate, Exception innerException = null)
            : base(innerException) {
            _ComPort = comPort;
            _BaudRate = baudRate;
        }

        #region properties

        public int ComPort {
            get {
                return _ComPort;
            }
        }
        
        public int BaudRate {
            get {
                return _BaudRate;
            }
        }

        #endregion

        public override string ToString() {
            ExceptionData exceptionData = new ExceptionData(this);

            // Both values are written with no sentinel check, for example "ComPort = 3" and
            // "BaudRate = 9600".
            exceptionData.AddCustomData("ComPort = " + ComPort.ToString());
            exceptionData.AddCustomData("BaudRate = " + BaudRate.ToString());

            return exceptionData.ToString();
        }
    }
}
