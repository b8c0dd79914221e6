using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Interfaces.ClassFactory;
using Moq;
using OnlineSOs.Enumerations;
using OnlineSOs.Messages.Cylinders;
using OnlineSOs.Messages.ElectronicKeys;
using Optional;
using Transceivers.Online.Dispatchers.PagedDataSource;
using Transceivers.Online.Dispatchers.PagedDataSource.ListDataPageProvider;
using ViewModels.Frames.CylinderList;
using ViewModels.Frames.CylinderList.DataModel;
using ViewModels.Frames.KeyGroupList;
using ViewModels.Frames.KeyList;
using Xunit;

namespace Backend.Tests.ViewModels
{
    public class ListDataSourceTests
    {
        private class Row : IFilterableListBoxItem
        {
            public Row(int id, string name) { Identity = new IntIdentity(id); Name = name; }
            public string Name { get; }
            public string HighlightText { get; set; }
            public IListBoxItemId Identity { get; }
        }

        // A server holding seven systems; it filters by name, sorts by name and cuts pages of three.
        private class Server : IDataPageProvider<ArrangementData<SystemSortingField>>
        {
            public readonly List<ArrangementData<SystemSortingField>> Requests = new List<ArrangementData<SystemSortingField>>();
            public readonly string[] Names = { "alpha", "bravo", "charlie", "delta", "echo", "foxtrot", "golf" };
            public Exception Fail;

            public Task<DataPage<IFilterableListBoxItem>> GetDataPageAsync(PageIndex pageIndex, int pageSize, ArrangementData<SystemSortingField> arrangement)
            {
                if (Fail != null)
                {
                    throw Fail;
                }

                Requests.Add(arrangement);
                var rows = Names.Select((n, i) => new Row(i + 1, n)).Where(r => arrangement.Filter.Match(f => r.Name.Contains(f), () => true)).ToList();
                if (arrangement.Sorting?.Mode == SortingMode.Descending)
                {
                    rows.Reverse();
                }

                int index = pageIndex.GetActualPageIndex(rows.Count, pageSize);
                return Task.FromResult(new DataPage<IFilterableListBoxItem>(rows.Skip(index * pageSize).Take(pageSize).ToList<IFilterableListBoxItem>(), Names.Length, rows.Count, index));
            }
        }

        private readonly Server _server = new Server();
        private readonly Mock<IGeneralExceptionUtils> _exceptions = new Mock<IGeneralExceptionUtils>();

        private ListViewModel<SystemSortingField> List(bool selectFirstItem)
        {
            var source = new PagedDataSource<ArrangementData<SystemSortingField>>(_server, ArrangementData<SystemSortingField>.Default, 3, _exceptions.Object);
            return new ListViewModel<SystemSortingField>(new SelectableDataSource<IArrangeableDataSource<ArrangementData<SystemSortingField>>>(source, selectFirstItem), new FilterableDataSource(source), SortingItemCollectionFactory.SystemSortingItems());
        }

        private static string[] Shown(ListViewModel<SystemSortingField> list) => list.DataSource.Source.Cast<Row>().Select(r => r.Name).ToArray();

        private static string Selected(ListViewModel<SystemSortingField> list) => (list.DataSource.SelectedItem as Row)?.Name;

        [Fact]
        public void TheListShowsAPageOfWhatTheFilterAndSortingLetThroughAndKeepsTheSelectionWhileItIsThere()
        {
            var list = List(true);
            int selectionChanges = 0;
            list.DataSource.SelectedItemChanged += (s, e) => selectionChanges++;
            Assert.Equal(new[] { "alpha", "bravo", "charlie" }, Shown(list));
            Assert.Equal(7, list.DataSource.Source.TotalItemCount);

            // The first page arrived before anyone listened: the first row is selected then.
            Assert.Equal("alpha", Selected(list));
            list.DataSource.SelectedItem = list.DataSource.Source.Cast<Row>().ElementAt(2);
            Assert.Equal(1, selectionChanges);

            // Filtering reads the first page of what matches; the selected row is still there.
            list.FilterableDataSource.FilterText = " ha ";
            Assert.Equal(Option.Some("ha"), _server.Requests.Last().Filter);
            Assert.Equal(new[] { "alpha", "charlie" }, Shown(list));
            Assert.Equal("charlie", Selected(list));
            Assert.Equal(1, selectionChanges);
            Assert.All(list.DataSource.Source.Cast<Row>(), r => Assert.Equal("ha", r.HighlightText));

            // Sorting by a field: ascending first, descending when chosen again; the filter stays.
            var field = list.SortingItems.First();
            field.Command.Execute(null);
            Assert.Equal(SortingMode.Ascending, _server.Requests.Last().Sorting?.Mode);
            field.Command.Execute(null);
            Assert.Equal(SortingMode.Descending, list.SortingItems.Sorting?.Mode);
            Assert.Equal(Option.Some("ha"), _server.Requests.Last().Filter);
            Assert.Equal(new[] { "charlie", "alpha" }, Shown(list));

            // A filter the selected row does not pass moves the selection to the first row.
            list.FilterableDataSource.FilterText = "o";
            Assert.Equal("golf", Selected(list));
            Assert.Equal(2, selectionChanges);

            // Reset drops both, and the list reads the unfiltered, unsorted first page.
            list.Reset();
            Assert.Null(list.SortingItems.Sorting);
            Assert.Equal(Option.None<string>(), _server.Requests.Last().Filter);
            Assert.Equal(new[] { "alpha", "bravo", "charlie" }, Shown(list));
        }

        [Fact]
        public void TheVeryLastRowIsOnTheLastPageAndAFailedReadLeavesTheRowsAsTheyWere()
        {
            var list = List(false);
            Assert.Null(list.DataSource.SelectedItem);
            bool lastSelected = false;
            list.DataSource.VeryLastItemSelected += (s, e) => lastSelected = true;

            list.DataSource.SelectVeryLastItem();
            Assert.Equal(new[] { "golf" }, Shown(list));
            Assert.Equal("golf", Selected(list));
            Assert.True(lastSelected);

            _server.Fail = new InvalidOperationException();
            list.FilterableDataSource.FilterText = "a";
            _exceptions.Verify(e => e.ShowExceptionMessage(_server.Fail), Times.Once);
            Assert.Equal(new[] { "golf" }, Shown(list));
            Assert.Equal("golf", Selected(list));
        }

        [Fact]
        public void TheAllGroupsBoxIsCheckedWhenEveryGroupIsAndClearsOrChecksThemAll()
        {
            var observer = new IdsSelectionObserver();
            var groups = new Mock<IArrangeableDataSource<ArrangementData<GroupSortingField>>>();
            groups.SetupGet(g => g.TotalItemCount).Returns(2);
            var all = new GroupsSelection(observer, groups.Object);
            Assert.True(all.AllSelected);

            observer.Deselect(1);
            Assert.Null(all.AllSelected);
            observer.Deselect(2);
            Assert.False(all.AllSelected);

            all.AllSelected = false;
            Assert.Equal(Inclusion.Include, observer.SelectionMode);
            Assert.False(observer.IsSelected(1));
            Assert.False(observer.SelectLegacyElectronic);
            observer.Select(1);
            observer.Select(2);
            Assert.True(all.AllSelected);

            all.AllSelected = true;
            Assert.Equal(Inclusion.Exclude, observer.SelectionMode);
            Assert.Empty(observer.Items);
        }

        // Keys and key groups read from two mocked page providers, in the grouped key list the
        // program builds for a system.
        [Fact]
        public void TheGroupedKeyListAsksForTheKeysOfTheCheckedAndSelectedGroupsWithBothFiltersAndSortings()
        {
            var keyRequests = new List<KeyArrangementWithGrouping>();
            var keys = new Mock<IDataPageProvider<KeyArrangementWithGrouping>>();
            keys.Setup(k => k.GetDataPageAsync(It.IsAny<PageIndex>(), It.IsAny<int>(), It.IsAny<KeyArrangementWithGrouping>()))
                .Returns((PageIndex p, int size, KeyArrangementWithGrouping a) =>
                {
                    keyRequests.Add(a);
                    return Task.FromResult(new DataPage<IFilterableListBoxItem>(new List<IFilterableListBoxItem> { new Row(40, "key") }, 1, 1, 0));
                });
            var groups = new Mock<IDataPageProvider<ArrangementData<GroupSortingField>>>();
            groups.Setup(g => g.GetDataPageAsync(It.IsAny<PageIndex>(), It.IsAny<int>(), It.IsAny<ArrangementData<GroupSortingField>>()))
                .ReturnsAsync(new DataPage<IFilterableListBoxItem>(new List<IFilterableListBoxItem> { new Row(7, "g7"), new Row(8, "g8") }, 2, 2, 0));
            var observer = new IdsSelectionObserver();
            var keySource = new PagedDataSource<KeyArrangementWithGrouping>(keys.Object, new KeyArrangementWithGrouping { Arrangement = new KeysArrangement() }, 3, _exceptions.Object);
            var groupSource = new PagedDataSource<ArrangementData<GroupSortingField>>(groups.Object, ArrangementData<GroupSortingField>.Default, 3, _exceptions.Object);
            var groupList = new SelectableDataSource<IArrangeableDataSource<ArrangementData<GroupSortingField>>>(groupSource, false);
            var groupFilter = new FilterableDataSource(groupSource);
            var groupSorting = SortingItemCollectionFactory.GroupsSortingItems();
            var list = new GroupedElementListViewModel<KeyArrangementWithGrouping>(
                new SelectableDataSource<IArrangeableDataSource<KeyArrangementWithGrouping>>(keySource, false), groupList,
                new FilterableDataSource(keySource), groupFilter, SortingItemCollectionFactory.ElementSortingItems(), groupSorting, observer, new KeyArrangementFactory());

            // Unchecking group 8 excludes it; selecting group 8 takes it back in.
            observer.Deselect(8);
            Assert.Equal(new[] { 8 }, keyRequests.Last().Arrangement.GroupsIds);
            groupList.SelectedItem = groupSource.Items[1];
            Assert.Empty(keyRequests.Last().Arrangement.GroupsIds);

            groupFilter.FilterText = "g";
            list.FilterableDataSource.FilterText = "k";
            groupSorting.First().Command.Execute(null);
            list.GroupItems = true;
            var last = keyRequests.Last();
            Assert.True(last.IsGrouping);
            Assert.Equal(Option.Some("g"), last.Arrangement.GroupsFilter);
            Assert.Equal(Option.Some("k"), last.Arrangement.ElementsFilter);
            Assert.Equal(SortingMode.Ascending, last.Arrangement.GroupsSorting);
            Assert.Equal(Inclusion.Exclude, last.Arrangement.IncludeOrExcludeGroups);

            // Reset clears the key side only: the group filter and sorting stay.
            list.Reset();
            last = keyRequests.Last();
            Assert.False(last.IsGrouping);
            Assert.Equal(Option.None<string>(), last.Arrangement.ElementsFilter);
            Assert.Equal(Option.Some("g"), last.Arrangement.GroupsFilter);

            // Once disposed, a group change reads no keys any more.
            int before = keyRequests.Count;
            list.Dispose();
            observer.Deselect(7);
            Assert.Equal(before, keyRequests.Count);
        }
    }
}
