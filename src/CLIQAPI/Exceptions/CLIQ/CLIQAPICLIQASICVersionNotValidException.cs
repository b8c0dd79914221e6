/*
 * Exception type under CLIQAPICLIQException that can hold a 16-bit hardware value and puts that
 * value into the text that ToString returns.
 */
using CLIQAPI.CLIQ.Base;
using IxteTor;
using System;

namespace CLIQAPI.Exceptions.CLIQ
{
    public class CLIQAPICLIQASICVersionNotValidException : CLIQAPICLIQException
    {
        ushort _HwData;

        /// <summary>
        /// This constructor leaves _HwData at 0, so ToString reports "HWData = 0".
        /// </summary>
        public CLIQAPICLIQASICVersionNotValidException(Exception innerException = null)
            : base(innerException)
        {

        }

        public CLIQAPICLIQASICVersionNotValidException(ushort hwData, Exception innerException = null)
            : base(innerException)
        {
            _HwData = hwData;
        }

        ushort HWData { get { return _HwData; } }

        /// <summary>
        /// ExceptionData builds the text, with one custom line added. When hwData is 0x1234, that
        /// line reads "HWData = 4660".
        /// </summary>
        public override string ToString()
        {
            var data = new ExceptionData(this);

            data.AddCustomData("HWData = " + HWData.ToString());

            return data.ToString();
        }
    }
}
