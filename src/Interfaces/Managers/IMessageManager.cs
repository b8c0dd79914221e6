/*
 * Message contract keyed by message type: handlers are Action<TMessage> with TMessage an
 * IMessageBase, and Process and Send each take such a message.
 */
using System;

namespace Interfaces.Managers
{
    public interface IMessageManager
    {
        void Subscribe<TMessage>(Action<TMessage> action) where TMessage : IMessageBase;

        void Unsubscribe<TMessage>(Action<TMessage> action) where TMessage : IMessageBase;

        void UnsubscribeAll();

        void UnsubscribeAll<TMessage>();

        void Process<TMessage>(TMessage message) where TMessage : IMessageBase;

        void Send<TMessage>(TMessage message) where TMessage : IMessageBase;
    }
}
