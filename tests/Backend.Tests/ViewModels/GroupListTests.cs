using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Interfaces.Entities.Systems;
using Interfaces.Entities.Systems.Cylinders;
using Moq;
using OnlineSOs;
using OnlineSOs.Entities;
using OnlineSOs.Enumerations;
using OnlineSOs.Messages.Cylinders;
using OnlineSOs.Messages.ElectronicKeys;
using Optional;
using Transceivers.Online.Dispatchers;
using Transceivers.Online.Dispatchers.PagedDataSource;
using Transceivers.Online.Dispatchers.PagedDataSource.ListDataPageProvider;
using ViewModels.Frames.CylinderList;
using ViewModels.Frames.CylinderList.DataModel;
using ViewModels.Frames.KeyGroupList;
using ViewModels.Frames.KeyList;
using Xunit;

namespace Backend.Tests.ViewModels
{
    public class GroupListTests
    {
        private class Row : IFilterableListBoxItem
        {
            public Row(IListBoxItemId identity) { Identity = identity; }
            public string HighlightText { get; set; }
            public IListBoxItemId Identity { get; }
        }

        private static ISelectableDataSource Selected(IListBoxItemId identity)
        {
            var source = new Mock<ISelectableDataSource>();
            source.Setup(s => s.SelectedItem).Returns(identity == null ? null : new Row(identity));
            return source.Object;
        }

        private static KeyArrangementWithGrouping Keys(IdsSelectionObserver observer, ISelectableDataSource selected) =>
            new KeyArrangementFactory().Create(true, observer, selected, Option.None<string>(), null, Option.Some("k"), null);

        [Fact]
        public void At_start_every_group_is_checked_and_unchecking_one_excludes_it_from_the_key_request()
        {
            var observer = new IdsSelectionObserver();
            int changes = 0;
            observer.SelectionChanged += (s, e) => changes++;
            Assert.True(observer.IsSelected(7));

            observer.Deselect(7);
            var request = Keys(observer, Selected(null));

            Assert.False(observer.IsSelected(7));
            Assert.True(observer.IsSelected(8));
            Assert.Equal(1, changes);
            Assert.True(request.IsGrouping);
            Assert.Equal(Inclusion.Exclude, request.Arrangement.IncludeOrExcludeGroups);
            Assert.Equal(new[] { 7 }, request.Arrangement.GroupsIds);
            Assert.Equal("k", request.Arrangement.ElementsFilter.ValueOr(""));

            observer.Select(7);
            Assert.True(observer.IsSelected(7));
            Assert.Empty(Keys(observer, Selected(null)).Arrangement.GroupsIds);
        }

        [Fact]
        public void The_selected_group_row_is_taken_into_the_request_even_when_unchecked()
        {
            var observer = new IdsSelectionObserver();
            observer.Deselect(7);

            Assert.Empty(Keys(observer, Selected(new IntIdentity(7))).Arrangement.GroupsIds);
        }

        [Fact]
        public void Legacy_and_mechanical_rows_follow_the_mode_until_set_and_the_selected_one_is_asked_for()
        {
            var observer = new IdsSelectionObserver();
            var row = new LegacyCylinderGroupViewModel(observer, LegacyCylinderGroupType.Mechanical, 4);
            Assert.True(row.IsSelected);

            row.IsSelected = false;
            var factory = new KeyArrangementFactory.CylinderArrangementFactory();
            var request = factory.Create(false, observer, Selected(null), Option.None<string>(), null, Option.None<string>(), null).Arrangement;
            Assert.False(request.SelectMechanical);
            Assert.True(request.SelectElectronicOutsideGroup);

            request = factory.Create(false, observer, Selected(new LegacyCylinderGroupIdentity(LegacyCylinderGroupType.Mechanical)), Option.None<string>(), null, Option.None<string>(), null).Arrangement;
            Assert.True(request.SelectMechanical);
        }

        [Fact]
        public void A_group_row_is_checked_through_the_shared_observer_and_told_of_other_changes()
        {
            var observer = new IdsSelectionObserver();
            var group = new Mock<IKeyGroup>();
            group.Setup(g => g.ID).Returns(3);
            group.Setup(g => g.Name).Returns("Doors");
            var row = KeyGroupListItemViewModel.Create(group.Object, observer);
            var changed = new List<string>();
            row.PropertyChanged += (s, e) => changed.Add(e.PropertyName);

            row.IsSelected = false;

            Assert.Equal("Doors", row.Name);
            Assert.False(observer.IsSelected(3));
            Assert.Contains(nameof(row.IsSelected), changed);
        }

        [Fact]
        public async Task A_group_page_puts_the_legacy_and_mechanical_rows_first_and_counts_only_the_groups()
        {
            var system = new Mock<ISystem>().Object;
            var dispatcher = new Mock<ICylinderGroupsDispatcher>();
            dispatcher.Setup(d => d.GetGroupsRangeBySystem(system, It.IsAny<PageIndex>(), 10, It.IsAny<Sorting<GroupSortingField>?>(), It.IsAny<Option<string>>()))
                .Returns(new SystemCylinderGroupsSO
                {
                    NumberOfLegacyElectronic = 2,
                    NumberOfMechanical = 0,
                    CylinderGroups = new RangeInformation<CylinderGroupSOWithCylinderCount>
                    {
                        Elements = { new CylinderGroupSOWithCylinderCount { ID = 5 } },
                        Total = 9,
                        TotalFiltered = 1,
                    }
                });
            var converter = new Mock<IElementListItemConverter<CylinderGroupSOWithCylinderCount, IFilterableListBoxItem>>();
            converter.Setup(c => c.Convert(It.IsAny<CylinderGroupSOWithCylinderCount>())).Returns<CylinderGroupSOWithCylinderCount>(g => new Row(new IntIdentity(g.ID)));
            var legacy = new Mock<ILegacyCylinderGroupFactory>();
            legacy.Setup(f => f.CreateLegacy(2)).Returns(new Row(new LegacyCylinderGroupIdentity(LegacyCylinderGroupType.Electronical)));

            var page = await new CylinderGroupDataPageProvider(dispatcher.Object, converter.Object, legacy.Object, system)
                .GetDataPageAsync(PageIndex.From(0), 10, new ArrangementData<GroupSortingField>(null, Option.None<string>()));

            Assert.Equal(new IListBoxItemId[] { new LegacyCylinderGroupIdentity(LegacyCylinderGroupType.Electronical), new IntIdentity(5) },
                page.Data.Select(r => r.Identity));
            Assert.Equal(9, page.Total);
            Assert.Equal(1, page.TotalFiltered);
            legacy.Verify(f => f.CreateMechanical(It.IsAny<int>()), Times.Never);
        }

        [Fact]
        public async Task The_facade_asks_the_grouped_provider_only_when_grouping()
        {
            var plain = new Mock<IDataPageProvider<KeysArrangement>>();
            var grouped = new Mock<IDataPageProvider<KeysArrangement>>();
            var facade = new DataPageProviderFacade<KeysArrangement>(plain.Object, grouped.Object);
            var arrangement = new KeyArrangementWithGrouping { Arrangement = new KeysArrangement(), IsGrouping = true };

            await facade.GetDataPageAsync(PageIndex.Last, 5, arrangement);
            arrangement.IsGrouping = false;
            await facade.GetDataPageAsync(PageIndex.Last, 5, arrangement);

            grouped.Verify(p => p.GetDataPageAsync(PageIndex.Last, 5, arrangement.Arrangement), Times.Once);
            plain.Verify(p => p.GetDataPageAsync(PageIndex.Last, 5, arrangement.Arrangement), Times.Once);
        }
    }
}
