using System.Threading.Tasks;
using ContextService = ApplicationServices.ApplicationContextServices.ApplicationContextService;
using System;
using Interfaces.ClassFactory;
using Interfaces.Managers;
using MessagesManager.Messages.Users;
using Interfaces.Entities.Installation;
using Interfaces.Services.Users;
using Moq;
using Types.Programming;
using Xunit;

namespace Backend.Tests.ApplicationServices
{
    public class ApplicationContextServiceTests
    {
        private static Mock<IUser> User(int id, int installation)
        {
            var user = new Mock<IUser>();
            user.SetupGet(u => u.ID).Returns(id);
            user.SetupGet(u => u.Installation.ID).Returns(installation);
            return user;
        }

        [Fact]
        public void AnUpdateOfTheSignedInUserReplacesItButNotOneOfAnotherInstallation()
        {
            Action<UserUpdatedMessage> onUpdated = null;
            var messages = new Mock<IMessageManager>();
            messages.Setup(m => m.Subscribe(It.IsAny<Action<UserUpdatedMessage>>())).Callback<Action<UserUpdatedMessage>>(a => onUpdated = a);
            var factory = new Mock<IClassFactory> { DefaultValue = DefaultValue.Mock };
            factory.Setup(f => f.Managers.MessageManager()).Returns(messages.Object);
            var context = new ContextService(factory.Object);
            context.User.AuthenticatedUser = User(5, 1).Object;

            var elsewhere = User(5, 2).Object;
            onUpdated(new UserUpdatedMessage(elsewhere));
            Assert.NotSame(elsewhere, context.User.AuthenticatedUser);

            var updated = User(5, 1).Object;
            onUpdated(new UserUpdatedMessage(updated));
            Assert.Same(updated, context.User.AuthenticatedUser);
        }
    }
}
