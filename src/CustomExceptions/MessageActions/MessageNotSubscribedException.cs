/*
 * Passes only the inner exception to the base, so Action and Dispatcher stay null, and ToString
 * writes the message type through ExceptionData.
 */
using System;

using CustomExceptions.MessageActions.Base;

namespace CustomExceptions.MessageActions {
    public class MessageNotSubscribedException<TMessage> : MessageActionBaseException<TMessage> {
        /// <summary>
        /// Holds the same typeof(TMessage) as the base field, and the override below returns it.
        /// </summary>
        private Type _MessageType;

        public MessageNotSubscribedException(Exception innerException = null)
            : base(innerException:innerException) {
            _MessageType = typeof(TMessage);
        }

        #region overrides
        public override Type MessageType {
            get {
                return _MessageType;
            }
        }

        public override string ToString() {
            ExceptionData exceptionData = new ExceptionData(this);
            exceptionData.AddCustomData("MessageType = " + MessageType.ToString());
            return exceptionData.ToString();
        }
        #endregion
    }
}
