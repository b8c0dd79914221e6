/*
 * Forwards the action, dispatcher and optional inner exception unchanged to
 * MessageActionBaseException and adds no members of its own.
 */
using System;
using Interfaces.Misc;

using CustomExceptions.MessageActions.Base;

namespace CustomExceptions.MessageActions {
    public class MessageActionAlreadySubscribedException<TMessage> : MessageActionBaseException<TMessage> {

        public MessageActionAlreadySubscribedException(Action<TMessage> action, IDispatcher dispatcher, Exception innerException = null)
            : base(action, dispatcher, innerException) { }
    }
}
