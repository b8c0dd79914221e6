/*
 * Routes messages to handlers registered per message type. Subscribe records each action together
 * with a dispatcher from the class factory, under the message's Type key. Process and Send look up
 * that type's list and invoke every entry. All changes to the lists happen under one shared lock
 * object, while Process and Send copy the list under that lock and call handlers from the copy.
 * Process hands dispatched handlers to RunSync and Send hands them to RunAsync; an entry without a
 * dispatcher is called directly in both.
 */
using CustomExceptions.MessageActions;
using Interfaces.ClassFactory;
using Interfaces.Managers;
using Interfaces.Misc;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace Managers.MessagesManager
{
    public class MessageManager : IMessageManager
    {
        private IClassFactory _ClassFactory = null;
        private IServiceManager _ServiceManager = null;
        /// <summary>
        /// Maps each message Type to its subscriber list. The dictionary is concurrent but the List
        /// values are not, so every change to a list is made inside _LockObject.
        /// </summary>
        private ConcurrentDictionary<Type, List<MessageManagerSubscriberInfor>> _Subscribers = null;
        /// <summary>
        /// Shared by every method that touches the lists, so that finding a type's list and
        /// creating or changing it happen as one step.
        /// </summary>
        private Object _LockObject = new Object();

        public MessageManager(IClassFactory classFactory)
        {
            _ClassFactory = classFactory;
            _Subscribers = new ConcurrentDictionary<Type, List<MessageManagerSubscriberInfor>>();
        }

        /// <summary>
        /// ClassFactory
        /// </summary>
        private IClassFactory ClassFactory
        {
            get => _ClassFactory;
        }

        /// <summary>
        /// Return ServiceMananger
        /// </summary>
        private IServiceManager ServiceManager
        {
            // Resolved from the class factory on first access and kept in _ServiceManager for
            // later calls.
            get
            {
                if(_ServiceManager == null)
                {
                    _ServiceManager = ClassFactory.Managers.ServiceManager();
                }
                return _ServiceManager;
            }
        }

        /// <summary>
        /// Subscribe to receive messages with the specified action.
        /// </summary>
        /// <typeparam name="TMessage"></typeparam>
        /// <param name="action"></param>
        public void Subscribe<TMessage>(Action<TMessage> action) where TMessage : IMessageBase
        {   
            // Each Subscribe call gets its dispatcher here. Duplicate detection compares
            // dispatchers by reference, so whether resubscribing the same action throws depends on
            // whether GenerateDispatcher returns the same instance.
            IDispatcher dispatcher = ClassFactory.General.Synchronization.GenerateDispatcher();
            InternalSubscribe(action, dispatcher);
        }

        /// <summary>
        /// Unsubscribe from receiving messages with the specific action previously book via IMessageManager.Subscribe().
        /// </summary>
        /// <typeparam name="TMessage"></typeparam>
        /// <param name="action"></param>
        public void Unsubscribe<TMessage>(Action<TMessage> action) where TMessage : IMessageBase
        {
            InternalUnsubscribe(action);
        }

        /// <summary>
        /// Unsubscribes all
        /// </summary>
        public void UnsubscribeAll()
        {
            InternalUnsubscribeAll();
        }

        /// <summary>
        /// Unsubscribes all for specific message
        /// </summary>
        /// <typeparam name="TMessage"></typeparam>
        public void UnsubscribeAll<TMessage>()
        {
            InternalUnsubscribeAll<TMessage>();
        }

        /// <summary>
        /// Process the request syncronously, on the callers calling thread.
        /// </summary>
        public void Process<TMessage>(TMessage message) where TMessage : IMessageBase
        {
            InternalProcess(message);
        }

        /// <summary>
        /// Send the request asynchronously through the subscribers' dispatchers.
        /// </summary>
        public void Send<TMessage>(TMessage message) where TMessage : IMessageBase
        {
            InternalSend(message);
        }

        private void InternalSubscribe<TMessage>(Action<TMessage> action, IDispatcher dispatcher) where TMessage : IMessageBase
        {
            List<MessageManagerSubscriberInfor> list = null;
            lock (_LockObject)
            {
                // The first subscriber for a type creates the list with its entry already in it,
                // so that path needs no duplicate check.
                if (!_Subscribers.TryGetValue(typeof(TMessage), out list))
                {
                    list = new List<MessageManagerSubscriberInfor>();
                    list.Add(new MessageManagerSubscriberInfor(action, dispatcher));

                    // Lists are only added under the lock, so no other thread can have added a
                    // list for this type first.
                    _Subscribers.TryAdd(typeof(TMessage), list);
                }
                else
                {
                    // Entries with a null action are pruned first so they take no part in the
                    // duplicate check.
                    CleanUpNullTargets(list);
                    // A duplicate means the same delegate target, the same method and the same
                    // dispatcher instance; the same handler with a different dispatcher is
                    // accepted as another entry.
                    if (IsSubscribed(list, action, dispatcher))
                        throw new MessageActionAlreadySubscribedException<TMessage>(action, dispatcher);

                    list.Add(new MessageManagerSubscriberInfor(action, dispatcher));
                }
            }
        }

        private void InternalUnsubscribe<TMessage>(Action<TMessage> action) where TMessage : IMessageBase
        {
            List<MessageManagerSubscriberInfor> list = null;
            lock (_LockObject)
            {
                // Unsubscribing from a type that has no list does nothing and does not throw.
                if (_Subscribers.TryGetValue(typeof(TMessage), out list))
                {
                    CleanUpNullTargets(list);
                    for (int i = 0; i < list.Count; ++i)
                    {
                        Action<TMessage> subscriber = (Action<TMessage>)list[i].Action;
                        // Matches on target and method only, ignoring the dispatcher, so one call
                        // removes every entry for this handler whatever dispatcher it was
                        // registered with.
                        if (subscriber.Target == action.Target && subscriber.Method == action.Method)
                        {
                            list.RemoveAt(i);
                            // Steps back so the element shifted into slot i is examined; for [A,
                            // A, B], removing A at 0 sets i to -1, the loop brings it to 0, and
                            // the second A is removed too.
                            --i;
                        }
                    }
                }
            }
        }

        private bool IsSubscribed<TMessage>(List<MessageManagerSubscriberInfor> list, Action<TMessage> action, IDispatcher dispatcher)
        {
            for (int i = 0; i < list.Count; ++i)
            {
                // The cast holds because a list keyed by typeof(TMessage) only ever receives
                // Action<TMessage> values.
                Action<TMessage> subscriber = (Action<TMessage>)list[i].Action;
                if (subscriber.Target == action.Target && subscriber.Method == action.Method && list[i].Dispatcher == dispatcher)
                    return true;
            }
            return false;
        }

        private void InternalUnsubscribeAll()
        {
            lock (_LockObject)
            {
                // ToList takes the values before the loop; each list is emptied as well as dropped
                // from the dictionary.
                foreach (List<MessageManagerSubscriberInfor> list in _Subscribers.Values.ToList())
                    list.Clear();
                _Subscribers.Clear();
            }
        }

        private void InternalUnsubscribeAll<TMessage>()
        {
            lock (_LockObject)
            {
                List<MessageManagerSubscriberInfor> list = null;
                // Unlike Unsubscribe, clearing a type with no list throws. That includes a type
                // already cleared here or by UnsubscribeAll, since both remove the type's entry.
                if (!_Subscribers.TryGetValue(typeof(TMessage), out list))
                    throw new MessageNotSubscribedException<TMessage>();
                list.Clear();

                _Subscribers.TryRemove(typeof(TMessage), out list);
            }
        }

        private void InternalProcess<TMessage>(TMessage message)
        {
            List<MessageManagerSubscriberInfor> list = null;
            // A type with no list returns without taking the lock, and the message reaches no one.
            if (_Subscribers.TryGetValue(typeof(TMessage), out list))
            {
                List<MessageManagerSubscriberInfor> copy = null;
                lock (_LockObject)
                {
                    CleanUpNullTargets(list);

                    // Handlers run from this snapshot after the lock is released. A handler that
                    // subscribes or unsubscribes changes the live list, not the one being
                    // iterated, and the change applies from the next message.
                    copy = new List<MessageManagerSubscriberInfor>(list);
                }
                foreach (var item in copy)
                {
                    // With no dispatcher the handler runs inline on the caller's thread. Otherwise
                    // RunSync gets the delegate and the message wrapped in a one-element argument
                    // array.
                    if (item.Dispatcher == null)
                        ((Action<TMessage>)item.Action)(message);
                    else
                        item.Dispatcher.RunSync((Action<TMessage>)item.Action, new object[] { message });
                }
            }
        }

        private void InternalSend<TMessage>(TMessage message)
        {
            List<MessageManagerSubscriberInfor> list = null;
            if(_Subscribers.TryGetValue(typeof(TMessage), out list))
            {
                List<MessageManagerSubscriberInfor> copy = null;
                lock (_LockObject)
                {
                    // Same pruning and snapshot as InternalProcess; the only difference below is
                    // RunAsync in place of RunSync.
                    CleanUpNullTargets(list);

                    copy = new List<MessageManagerSubscriberInfor>(list);
                }
                foreach (var item in copy)
                {
                    if (item.Dispatcher == null)
                        ((Action<TMessage>)item.Action)(message);
                    else
                        item.Dispatcher.RunAsync((Action<TMessage>)item.Action, new object[] { message });
                }
            }
        }

        private void CleanUpNullTargets(List<MessageManagerSubscriberInfor> list)
        {
            // The index advances only when an entry is kept, because RemoveAt shifts the next
            // entry into slot i.
            for (int i = 0; i < list.Count;)
            {
                if (list[i].Action == null)
                {
                    list.RemoveAt(i);
                }
                else
                {
                    i++;
                }
            }
        }
    }
}
