/*
 * Exception for device errors whose message joins the given text with the error code, formatted by
 * the ToHex extension.
 */
using System;
using System.Runtime.Serialization;
using CLIQAPIBasicCommands.Extensions;

namespace CLIQAPIBasicCommands.Diagnostics.Parser.Validator.Exception
{
    [Serializable]
    public class CliqDeviceException : System.Exception
    {
        public CliqDeviceException() { }
        /// <summary>
        /// The error code is kept only inside the message text, not as a separate property.
        /// </summary>
        public CliqDeviceException(string message, int errorCode) : base($"Error message: {message}, Code: {errorCode.ToHex()}") { }
        protected CliqDeviceException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
