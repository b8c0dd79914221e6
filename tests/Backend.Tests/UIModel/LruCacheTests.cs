using System;
using System.Threading.Tasks;
using Moq;
using OnlineSOs.Entities.Lockchart;
using OnlineSOs.Misc.Systems;
using Optional;
using UIModel.Lockchart;
using Xunit;
using static Backend.Tests.UIModel.LockchartTestData;

namespace Backend.Tests.UIModel
{
    public class LruCacheTests
    {
        private class UpdatesSource : ILockchartUpdatesSource
        {
            public event EventHandler<LockchartHeaderItemDto> ElementChanged;
            public event EventHandler<ElementCountChangedEventArgs> ElementCountChanged;
            public event EventHandler<AuthorizationChangeEventArgs> AuthorizationChanged;

            public void Saved(AuthorizationChangeEventArgs args) => AuthorizationChanged?.Invoke(this, args);
            public void Counted() => ElementCountChanged?.Invoke(this, new ElementCountChangedEventArgs(1, 0, 0, 0));
        }

        [Fact]
        public void EvictsTheLeastRecentlyUsedAndFollowsSavedChanges()
        {
            var cache = new LruCache<Coordinates, LockchartMatrixFragmentDto>(2);
            var updates = new UpdatesSource();
            cache.SubscribeToUpdates(updates);
            var first = Fragment(new[] { 1 }, new[] { 100 });
            cache.PutMatrixFragment(new Coordinates(0, 0), first);
            cache.PutMatrixFragment(new Coordinates(50, 0), Fragment(new[] { 2 }, new[] { 100 }));
            cache.GetMatrixFragment(new Coordinates(0, 0));
            cache.PutMatrixFragment(new Coordinates(0, 50), Fragment(new[] { 3 }, new[] { 100 }));

            Assert.True(cache.GetMatrixFragment(new Coordinates(0, 0)).HasValue);
            Assert.False(cache.GetMatrixFragment(new Coordinates(50, 0)).HasValue);

            // A saved change reaches the cached cell of that key and cylinder.
            var change = new Mock<IPendingAuthorizationChange>();
            change.SetupGet(c => c.NewAuthorizationType).Returns(AuthorizationType.NotAuthorized);
            updates.Saved(new AuthorizationChangeEventArgs(Cell(100, 1), change.Object, AuthorizationSide.A));
            Assert.Equal(AuthorizationType.NotAuthorized, first.Authorizations.Get(0, 0).SideA);

            // Created or deleted elements make every cached fragment stale.
            updates.Counted();
            Assert.False(cache.GetMatrixFragment(new Coordinates(0, 0)).HasValue);
        }

        [Fact]
        public void AFragmentPutAgainUnderItsKeyIsEvictedByItsLastUse()
        {
            var cache = new LruCache<Coordinates, LockchartMatrixFragmentDto>(2);
            cache.PutMatrixFragment(new Coordinates(0, 0), Fragment(new[] { 1 }, new[] { 100 }));
            cache.PutMatrixFragment(new Coordinates(0, 0), Fragment(new[] { 1 }, new[] { 100 }));
            cache.PutMatrixFragment(new Coordinates(50, 0), Fragment(new[] { 2 }, new[] { 100 }));
            cache.GetMatrixFragment(new Coordinates(0, 0));
            cache.PutMatrixFragment(new Coordinates(0, 50), Fragment(new[] { 3 }, new[] { 100 }));

            Assert.True(cache.GetMatrixFragment(new Coordinates(0, 0)).HasValue);
            Assert.False(cache.GetMatrixFragment(new Coordinates(50, 0)).HasValue);
        }
    }
}
