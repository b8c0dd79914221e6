using System;
using System.Collections.Generic;
using System.Threading;
using CustomExceptions.MessageActions;
using Interfaces.ClassFactory;
using Interfaces.Misc;
using Managers.MessagesManager;
using MessagesManager.Messages.AAKey;
using MessagesManager.Messages.General;
using Moq;
using Xunit;

namespace Backend.Tests.ManagersMessagesManager
{
    public class MessageManagerTests
    {
        private class RecordingDispatcher : IDispatcher
        {
            public List<string> Calls = new List<string>();

            public void RunAsync<T>(Action<T> action, params object[] parameters)
            {
                Calls.Add("async");
                action((T)parameters[0]);
            }

            public void RunSync<T>(Action<T> action, params object[] parameters)
            {
                Calls.Add("sync");
                action((T)parameters[0]);
            }
        }

        private static MessageManager Create(IDispatcher dispatcher)
        {
            var factory = new Mock<IClassFactory>();
            factory.Setup(f => f.General.Synchronization.GenerateDispatcher()).Returns(dispatcher);
            return new MessageManager(factory.Object);
        }

        [Fact]
        public void ProcessReachesOnlyTheSubscribersOfThatMessageUntilTheyUnsubscribe()
        {
            var manager = Create(null);
            var received = new List<object>();
            Action<RefreshTopMenuMessage> onRefresh = m => received.Add(m);
            manager.Subscribe(onRefresh);
            manager.Subscribe<AAKeyAuthenticationCanceledMessage>(m => received.Add(m));

            var message = new RefreshTopMenuMessage();
            manager.Process(message);
            manager.Unsubscribe(onRefresh);
            manager.Process(new RefreshTopMenuMessage());

            Assert.Equal(new object[] { message }, received);
        }

        [Fact]
        public void SendRunsThroughTheDispatcherAsynchronouslyAndProcessSynchronously()
        {
            var dispatcher = new RecordingDispatcher();
            var manager = Create(dispatcher);
            int count = 0;
            manager.Subscribe<RefreshTopMenuMessage>(m => count++);

            manager.Send(new RefreshTopMenuMessage());
            manager.Process(new RefreshTopMenuMessage());

            Assert.Equal(new[] { "async", "sync" }, dispatcher.Calls);
            Assert.Equal(2, count);
        }

        [Fact]
        public void TheSameHandlerOnTheSameDispatcherIsRejectedAndUnknownTypesCannotBeUnsubscribed()
        {
            var manager = Create(new RecordingDispatcher());
            Action<RefreshTopMenuMessage> handler = m => { };
            manager.Subscribe(handler);

            Assert.Throws<MessageActionAlreadySubscribedException<RefreshTopMenuMessage>>(() => manager.Subscribe(handler));
            Assert.Throws<MessageNotSubscribedException<AAKeyAuthenticationCanceledMessage>>(() => manager.UnsubscribeAll<AAKeyAuthenticationCanceledMessage>());
        }

        /// <summary>
        /// Handlers that subscribe on several threads at once all receive the message.
        /// </summary>
        [Fact]
        public void HandlersSubscribedOnSeveralThreadsAtOnceAllReceiveTheMessage()
        {
            var manager = Create(null);
            for (int round = 0; round < 50; round++)
            {
                var received = new List<object>[8];
                var failures = new Exception[received.Length];
                var start = new Barrier(received.Length);
                var threads = new Thread[received.Length];
                for (int i = 0; i < threads.Length; i++)
                {
                    int index = i;
                    var mine = received[i] = new List<object>();
                    threads[i] = new Thread(() =>
                    {
                        start.SignalAndWait();
                        try
                        {
                            manager.Subscribe<RefreshTopMenuMessage>(m => mine.Add(m));
                        }
                        catch (Exception e)
                        {
                            failures[index] = e;
                        }
                    });
                    threads[i].Start();
                }
                foreach (var thread in threads)
                    thread.Join();

                manager.Process(new RefreshTopMenuMessage());

                Assert.All(failures, Assert.Null);
                Assert.All(received, r => Assert.Single(r));
                manager.UnsubscribeAll();
            }
        }
    }
}
