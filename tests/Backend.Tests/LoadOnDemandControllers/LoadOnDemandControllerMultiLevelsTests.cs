using System;
using System.Collections.Generic;
using System.Linq;
using Backend.Tests.Collections;
using Interfaces.ClassFactory;
using Interfaces.ClassFactory.General;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Entities.ElectronicProducts.Summaries;
using Interfaces.Entities.EntityRanges;
using Interfaces.LoadOnDemanController.UIModel;
using Interfaces.Managers;
using Interfaces.Services;
using LoadOnDemandControllers;
using Messages.ElectronicProducts.Bootloader;
using Moq;
using Types.Entities.ElectronicProducts;
using Types.UI;
using Xunit;

namespace Backend.Tests.LoadOnDemandControllers
{
    [Collection("IoC")]
    public class LoadOnDemandControllerMultiLevelsTests
    {
        private readonly List<Tuple<BootloaderType, int, int>> _reads = new List<Tuple<BootloaderType, int, int>>();
        private readonly Dictionary<BootloaderType, int> _counts = new Dictionary<BootloaderType, int> { { BootloaderType.Wall, 130 }, { BootloaderType.Mobile, 3 } };
        private Action<StatusChangedForNodeInBootloaderListMessage> _nodeStatusChanged;

        // The bootloader list: a wall node and a mobile node, each holding the bootloaders a mocked
        // service reads by range. The wall bootloaders have ids 1000 + n, the mobile ones 2000 + n.
        private LoadOnDemandControllerBootloaders Controller()
        {
            var service = new Mock<IBootloadersService>();
            service.Setup(s => s.GetBootloadersSummaryByType()).Returns(() => Mock.Of<IBootloadersSummaryByType>(b => b.WallPD == _counts[BootloaderType.Wall] && b.MobilePD == _counts[BootloaderType.Mobile]));
            service.Setup(s => s.GetBootloadersRangeByType(It.IsAny<BootloaderType>(), It.IsAny<int>(), It.IsAny<int>()))
                .Returns((BootloaderType type, int from, int to) =>
                {
                    _reads.Add(Tuple.Create(type, from, to));
                    int total = _counts[type];
                    var bootloaders = Enumerable.Range(from, Math.Max(0, Math.Min(to, total) - from + 1))
                        .Select(n => Mock.Of<IBootloader>(b => b.ID == (type == BootloaderType.Wall ? 1000 : 2000) + n && b.BootloaderType == type)).ToList();
                    return Mock.Of<IBootloadersRangeInformation>(r => r.TotalBootloaders == total && r.Bootloaders == bootloaders);
                });
            var collections = new Mock<IClassFactoryGeneralCollections>();
            collections.Setup(c => c.GenerateDispatchingObservableCollection<IBootloaderListItemMultiLevel>()).Returns(() => new PlainCollection<IBootloaderListItemMultiLevel>());
            var messages = new Mock<IMessageManager>();
            messages.Setup(m => m.Subscribe(It.IsAny<Action<StatusChangedForNodeInBootloaderListMessage>>()))
                .Callback((Action<StatusChangedForNodeInBootloaderListMessage> a) => _nodeStatusChanged = a);
            var factory = new Mock<IClassFactory> { DefaultValue = DefaultValue.Mock };
            factory.Setup(f => f.General.Collections).Returns(collections.Object);
            factory.Setup(f => f.Managers.MessageManager()).Returns(messages.Object);
            factory.Setup(f => f.Managers.ServiceManager().GetService<IBootloadersService>()).Returns(service.Object);
            return new LoadOnDemandControllerBootloaders(factory.Object, true) { NumVisibleItems = 10 };
        }

        private static int[] Rows(LoadOnDemandControllerBootloaders c) => c.VisibleItems.Select(i => i.BootloaderListItem.ID).ToArray();

        private static int[] Wall(int from, int count) => Enumerable.Range(1000 + from, count).ToArray();

        private void Open(LoadOnDemandControllerBootloaders c, int node)
        {
            var item = c.BufferItems.Single(i => i.BootloaderListItem.ID == node);
            _nodeStatusChanged(new StatusChangedForNodeInBootloaderListMessage(item, ListNodeState.Opened));
        }

        [Fact]
        public void AnOpenedNodeShowsItsChildrenBelowItAndTheWindowMovesThroughThemReadingThemOnDemand()
        {
            var c = Controller();
            c.Initialize();
            Assert.True(c.Initialized);
            Assert.Equal(2, c.TotalRecords);
            Assert.Equal(2, c.VisibleItems.Count);
            int wall = c.VisibleItems[0].BootloaderListItem.ID, mobile = c.VisibleItems[1].BootloaderListItem.ID;

            // The first hundred children are read; nine fit below the node.
            Open(c, wall);
            Assert.Equal(Tuple.Create(BootloaderType.Wall, 1, 100), _reads.Single());
            Assert.Equal(132, c.TotalRecords);
            Assert.Equal(new[] { wall }.Concat(Wall(1, 9)), Rows(c));

            // Display row 5 is the node's 4th child; a short move shifts the window row by row.
            c.Position = 5;
            Assert.Equal(Wall(4, 10), Rows(c));
            c.Position = 4;
            Assert.Equal(Wall(3, 10), Rows(c));
            Assert.Single(_reads);

            // Past the end the window stops at the last full one (row 123, the 122nd child); the
            // children are read again ending at the last one, as the row lies past the threshold.
            c.Position = 200;
            Assert.Equal(123, c.Position);
            Assert.Equal(Tuple.Create(BootloaderType.Wall, 31, 130), _reads.Last());
            Assert.Equal(Wall(122, 9).Concat(new[] { mobile }), Rows(c));
            c.Position = 122;
            Assert.Equal(Wall(121, 10), Rows(c));
            Assert.Equal(2, _reads.Count);
        }

        [Fact]
        public void ARemovedChildLeavesARowForTheNextOneAndClosingTheNodeLeavesTheNodes()
        {
            var c = Controller();
            c.Initialize();
            int wall = c.VisibleItems[0].BootloaderListItem.ID, mobile = c.VisibleItems[1].BootloaderListItem.ID;
            Open(c, wall);

            _counts[BootloaderType.Wall] = 129;
            var removed = Mock.Of<IBootloader>(b => b.ID == 1003 && b.BootloaderType == BootloaderType.WallPD);
            c.RemoveItemFromNode(new global::UIModel.ElectronicProducts.Bootloaders.BootloaderListItem(Mock.Of<IClassFactory>(), removed));
            Assert.Equal(131, c.TotalRecords);
            Assert.Equal(new[] { wall, 1001, 1002 }.Concat(Wall(4, 7)), Rows(c));

            var node = c.BufferItems.Single(i => i.BootloaderListItem.ID == wall);
            _nodeStatusChanged(new StatusChangedForNodeInBootloaderListMessage(node, ListNodeState.Closed));
            Assert.Equal(2, c.TotalRecords);
            Assert.Equal(new[] { wall, mobile }, Rows(c));
        }
    }
}
