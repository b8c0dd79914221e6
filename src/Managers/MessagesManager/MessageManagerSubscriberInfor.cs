/*
 * Pairs a subscribed handler, stored untyped so every message type's list can share this class,
 * with its dispatcher; both are fixed at construction.
 */
using Interfaces.Misc;

namespace Managers.MessagesManager
{
    public class MessageManagerSubscriberInfor
    {
        private object _Action = null;
        private IDispatcher _Dispatcher = null;

        public MessageManagerSubscriberInfor(object action, IDispatcher dispatcher)
        {
            _Action = action;
            _Dispatcher = dispatcher;
        }

        public object Action
        {
            get => _Action;
        }

        public IDispatcher Dispatcher
        {
            get => _Dispatcher;
        }
    }
}
