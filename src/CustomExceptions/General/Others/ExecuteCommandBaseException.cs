/*
 * Base for command failures: it stores the command byte and an integer error code, and gives
 * subclasses one static name provider, shared by all instances, to render the command into their
 * message.
 */
using System;
using System.Runtime.Serialization;
using Types.CliqApi;

namespace CustomExceptions.General.Others
{
    [Serializable]
    public abstract class ExecuteCommandBaseException : Exception
    {
        private static readonly CommandNameProvider CommandNameProvider = new CommandNameProvider();

        protected static string FormatCommand(byte command) => CommandNameProvider.GetWithName(command);

        public byte CommandCode { get; }

        public int ErrorCode { get; }

        /// <summary>
        /// Leaves CommandCode and ErrorCode at their default of 0.
        /// </summary>
        protected ExecuteCommandBaseException() { }

        protected ExecuteCommandBaseException(byte commandCode, int errorCode, string message) : base(message)
        {
            CommandCode = commandCode;
            ErrorCode = errorCode;
        }

        protected ExecuteCommandBaseException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
