/*
 * Reports a failed protected command, either with a numeric error code or with a text error, both
 * kept through the shared base.
 */
using System;
using System.Runtime.Serialization;

namespace CustomExceptions.General.Others
{
    [Serializable]
    public class ExecuteProtectedCommandException : ExecuteCommandBaseException
    {
        public ExecuteProtectedCommandException()
        { }

        /// <summary>
        /// The numeric code is stored in ErrorCode and also written into the message.
        /// </summary>
        public ExecuteProtectedCommandException(byte commandCode, int errorCode) : base(commandCode, errorCode,
            $"Cannot execute protected command: {FormatCommand(commandCode)}, Error code: {errorCode}")
        { }

        /// <summary>
        /// ErrorCode is fixed at 0 here, so the error text lives only in the message.
        /// </summary>
        public ExecuteProtectedCommandException(byte commandCode, string errorMessage) : base(commandCode, 0,
            $"Cannot execute protected command: {FormatCommand(commandCode)}, Error: {errorMessage}")
        { }

        protected ExecuteProtectedCommandException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
