using System.Collections.Generic;
using Interfaces.ClassFactory;
using Interfaces.Misc;
using Managers.MessagesManager;
using MessagesManager.Messages.General;
using Moq;
using UIModel;
using Xunit;

namespace Backend.Tests.UIModel
{
    public class SubscriptionCacheTests
    {
        [Fact]
        public void UnsubscribeAllDropsEverySubscriptionItMadeAndOnlyThose()
        {
            // No dispatcher: handlers run on the caller's thread.
            var factory = new Mock<IClassFactory>();
            factory.Setup(f => f.General.Synchronization.GenerateDispatcher()).Returns((IDispatcher)null);
            var manager = new MessageManager(factory.Object);
            var cache = new SubscriptionCache(manager);
            var received = new List<string>();
            cache.Subscribe<RefreshTopMenuMessage>(m => received.Add("cached"));
            manager.Subscribe<RefreshTopMenuMessage>(m => received.Add("direct"));

            manager.Process(new RefreshTopMenuMessage());
            cache.UnsubscribeAll();
            cache.UnsubscribeAll();
            manager.Process(new RefreshTopMenuMessage());

            Assert.Equal(new[] { "cached", "direct", "direct" }, received);
        }
    }
}
