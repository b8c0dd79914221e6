using System;
using System.Threading.Tasks;
using OnlineSOs.Entities.Lockchart;
using OnlineSOs.Misc.Systems;
using UIModel.Lockchart;
using UIModel.Lockchart.Loaders;
using UIModel.Lockchart.UiItems;
using Xunit;
using static Backend.Tests.UIModel.LockchartTestData;

namespace Backend.Tests.UIModel
{
    public class LockchartDataSourceTests
    {
        /// <summary>
        /// Three cylinders and two keys, served at once.
        /// </summary>
        private class Server : ILockchartDataLoader<Coordinates, LockchartMatrixFragmentDto>, ILockchartTotalItemsProviderWithUpdates, ILockchartElementUpdatesSource
        {
            private readonly LockchartMatrixFragmentDto _all = Fragment(new[] { 1, 2, 3 }, new[] { 100, 200 }, AuthorizationType.CylinderOnly);

            public event EventHandler<LockchartTotalItems> TotalItemsChanged;
            public event EventHandler<LockchartHeaderItemDto> ElementChanged;
            public event EventHandler<ElementCountChangedEventArgs> ElementCountChanged;

            public Task<LockchartTotalItems> GetTotalItems() => Task.FromResult(new LockchartTotalItems(3, 2));

            public void Load(ILoadOnlyLockchartMatrixFragment<LockchartMatrixFragmentDto> target, Coordinates dataCoordinates, Coordinates dataSize,
                Coordinates sourceFrom, Coordinates sourceTo, Coordinates targetOffset) =>
                target.Load(_all,
                    new Coordinates(dataCoordinates.X + sourceFrom.X, dataCoordinates.Y + sourceFrom.Y),
                    new Coordinates(dataCoordinates.X + sourceTo.X, dataCoordinates.Y + sourceTo.Y),
                    targetOffset, target.Id);
        }

        /// <summary>
        /// Real header items; cells that keep the authorization they were loaded with.
        /// </summary>
        private class ItemFactory : ILoadableLockchartItemFactory
        {
            private readonly ILockchartElementUpdatesSource _updates;

            public ItemFactory(ILockchartElementUpdatesSource updates)
            {
                _updates = updates;
            }

            public ILoadableLockchartHeaderItem CreateHeaderItem() => new LoadableLockchartHeaderItem(new EmptyGroupModeHandler(), _updates);

            public ILoadableLockchartAuthorizationItem CreateAuthorizationItem() => new Cell();
        }

        private class Cell : ILoadableLockchartAuthorizationItem
        {
            public LockchartAuthorizationItemDto Loaded { get; private set; }
            public bool IsSelected { get; set; }
            public void ChangeAuthorization() { }
            public void Init() { }
            public void LoadFromDto(LockchartAuthorizationItemDto dto) => Loaded = dto;
            public void Unload() => Loaded = null;
            public void Dispose() { }
        }

        private static string Name(ILockchartHeaderItem item) => ((LoadableLockchartHeaderItem)item).Name;

        [Fact]
        public void ShowsTheRequestedWindowAndSwapsTheAxesWhenFlipped()
        {
            var server = new Server();
            var itemFactory = new ItemFactory(server);
            var source = new LockchartDataSource(server, server, new LoadableLockchartMatrixFragmentFactory(itemFactory));
            Assert.Equal(3, source.TotalItems.TotalHorizontalItems);

            source.SetItemsRequest(1, 2, 1, 1);
            Assert.Equal("C2", Name(source.Items.HorizontalHeaderItems[0]));
            Assert.Equal("C3", Name(source.Items.HorizontalHeaderItems[1]));
            Assert.Equal("K200", Name(source.Items.VerticalHeaderItems[0]));
            Assert.Equal(Cell(200, 3), ((Cell)source.Items.GetAuthorization(1, 0)).Loaded.ElementIdentity);

            source.Flip();
            Assert.Equal(2, source.TotalItems.TotalHorizontalItems);
            source.SetItemsRequest(0, 2, 0, 3);
            Assert.Equal("K100", Name(source.Items.HorizontalHeaderItems[0]));
            Assert.Equal("C3", Name(source.Items.VerticalHeaderItems[2]));
            Assert.Equal(Cell(100, 2), ((Cell)source.Items.GetAuthorization(0, 1)).Loaded.ElementIdentity);
        }
    }
}
