using System;
using Interfaces.ClassFactory;
using Interfaces.Entities.Systems.Cylinders;
using Interfaces.Managers;
using Interfaces.Services;
using Interfaces.UI.ContextOptions;
using MessagesManager.Messages.CylinderList;
using Moq;
using Optional;
using Types.General;
using ViewModels.Cylinder;
using Xunit;

namespace Backend.Tests.ViewModels
{
    public class CardInListTests
    {
        [Fact]
        public void TheCardShowsTheCylinderTheListAsksForUntilItIsDisposed()
        {
            Action<ShowSimpleCylinderCardInListMessage> show = null;
            var messages = new Mock<IMessageManager>();
            messages.Setup(m => m.Subscribe(It.IsAny<Action<ShowSimpleCylinderCardInListMessage>>())).Callback((Action<ShowSimpleCylinderCardInListMessage> a) => show = a);
            messages.Setup(m => m.Unsubscribe(It.IsAny<Action<ShowSimpleCylinderCardInListMessage>>())).Callback(() => show = null);
            var factory = new Mock<IClassFactory> { DefaultValue = DefaultValue.Mock };
            factory.Setup(f => f.Managers.MessageManager()).Returns(messages.Object);
            var cylinder = Mock.Of<ICylinder>();
            var card = new VMCylinderCard(factory.Object, Option.None<IContextOptionCommand>(), Mock.Of<ICylindersService>(s => s.GetCylinderByID(4) == cylinder), Mock.Of<ISystemContext>());

            show(new ShowSimpleCylinderCardInListMessage(4, UIBehaviour.RefreshFrame));
            Assert.Same(cylinder, card.Cylinder);
            show(new ShowSimpleCylinderCardInListMessage(null, UIBehaviour.RefreshFrame));
            Assert.Null(card.Cylinder);
            Assert.Null(card.CmdTransfer);

            card.Dispose();
            Assert.Null(show);
        }
    }
}
