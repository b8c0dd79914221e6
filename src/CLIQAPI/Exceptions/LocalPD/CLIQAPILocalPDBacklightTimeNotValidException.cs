/*
 * Exception that stores a UInt16 backlight time and prints it from ToString as a "Backlight time =
 * n" line added to ExceptionData.
 */
using CLIQAPI.LocalPD.Base;
using System;
using IxteTor;

namespace CLIQAPI.Exceptions.LocalPD
{
    public class CLIQAPILocalPDBacklightTimeNotValidException : CLIQAPILocalPDException
    {
        // Private fields -------------------------------------------------------------------------
        private UInt16 _BacklightTime;


        // Public methods -------------------------------------------------------------------------
        public CLIQAPILocalPDBacklightTimeNotValidException(System.Exception innerException = null)
        :
        base(innerException)
        {

        }


        /// <summary>
        /// Only this overload sets _BacklightTime; the constructor that takes only an inner
        /// exception leaves it at 0.
        /// </summary>
        public CLIQAPILocalPDBacklightTimeNotValidException(UInt16 backlightTime, System.Exception innerException = null)
        :
        base(innerException)
        {
            _BacklightTime = backlightTime;
        }


        // Public properties ----------------------------------------------------------------------
        public UInt16 BacklightTime
        {
            get
            {
                return this._BacklightTime;
            }
        }


        /// <summary>
        /// Unlike the baud rate and language variants, this adds the line unconditionally, so a
        /// missing value shows as "Backlight time = 0".
        /// </summary>
        public override string ToString()
        {
            ExceptionData exceptionData = new ExceptionData(this);
            exceptionData.AddCustomData("Backlight time = " + BacklightTime.ToString());
            return exceptionData.ToString();
        }
    }

}
