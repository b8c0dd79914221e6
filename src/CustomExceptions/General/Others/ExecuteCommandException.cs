/*
 * Reports a failed command, with a message that pairs the provider's rendering of the command byte
 * with the numeric error code.
 */
using System;
using System.Runtime.Serialization;

namespace CustomExceptions.General.Others
{
    [Serializable]
    public class ExecuteCommandException : ExecuteCommandBaseException
    {
        public ExecuteCommandException() { }

        /// <summary>
        /// For example, error code 5 makes the message end with "Error code: 5".
        /// </summary>
        public ExecuteCommandException(byte commandCode, int errorCode) : base(commandCode, errorCode,
            $"Cannot execute command: {FormatCommand(commandCode)}, Error code: {errorCode}")
        { }

        protected ExecuteCommandException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
