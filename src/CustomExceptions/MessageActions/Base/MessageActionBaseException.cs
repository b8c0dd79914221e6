/*
 * Generic base for message action exceptions. It records typeof(TMessage), an optional handler
 * delegate and an optional IDispatcher, and passes an empty message and the optional inner
 * exception to Exception.
 */
using System;
using Interfaces.Misc;

namespace CustomExceptions.MessageActions.Base {
    public class MessageActionBaseException<TMessage> : Exception {
        private Type _MessageType;
        private Action<TMessage> _Action;
        private IDispatcher _Dispatcher;

        public MessageActionBaseException(Action<TMessage> action = null, IDispatcher dispatcher = null, Exception innerException = null)
            : base("", innerException) {
            // Taken from the type argument, so it is never null; derived classes may override
            // MessageType.
            _MessageType = typeof(TMessage);
            _Action = action;
            _Dispatcher = dispatcher;
        }

        #region properties
        public virtual Type MessageType {
            get {
                return _MessageType;
            }
        }
        public Action<TMessage> Action {
            get {
                return _Action;
            }
        }
        public IDispatcher Dispatcher {
            get {
                return _Dispatcher;
            }
        }
        #endregion
    }
}
