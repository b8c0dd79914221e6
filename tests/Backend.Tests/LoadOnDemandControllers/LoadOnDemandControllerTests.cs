using System;
using System.Collections.Generic;
using System.Linq;
using Backend.Tests.Collections;
using DataModel.Backups;
using Interfaces.ClassFactory;
using Interfaces.ClassFactory.General;
using Interfaces.Dialogs;
using Interfaces.Entities.EntityRanges;
using Interfaces.Entities.Systems;
using Interfaces.Managers;
using Interfaces.Services;
using Interfaces.Services.IO.LanguagesService;
using LoadOnDemandControllers;
using Moq;
using Strings;
using Types.General;
using Xunit;

namespace Backend.Tests.LoadOnDemandControllers
{
    [Collection("IoC")]
    public class LoadOnDemandControllerTests
    {
        private readonly List<Tuple<int, int>> _reads = new List<Tuple<int, int>>();
        private readonly Mock<IMessageDialog> _dialog = new Mock<IMessageDialog>();
        private int _total = 250;
        private bool _fail;

        // The backup list of one system, read page by page from a mocked service holding _total records.
        private LoadOnDemandControllerBackupInformationList Controller()
        {
            var service = new Mock<IBackupsService>();
            service.Setup(s => s.GetBackupsInformationRangeByCYMENEX(It.IsAny<AACompanyCode>(), "CY1", It.IsAny<int>(), It.IsAny<int>()))
                .Returns((AACompanyCode code, string cy, int from, int to) =>
                {
                    if (_fail)
                    {
                        throw new InvalidOperationException();
                    }

                    _reads.Add(Tuple.Create(from, to));
                    var range = new Mock<IBackupInformationsRangeInformation>();
                    range.SetupGet(r => r.TotalBackups).Returns(_total);
                    range.SetupGet(r => r.Backups).Returns(Enumerable.Range(from, Math.Max(0, Math.Min(to, _total) - from + 1))
                        .Select(id => (IBackupInformation)new BackupInformation { ID = id, CYMENEX = cy }).ToList());
                    return range.Object;
                });
            var collections = new Mock<IClassFactoryGeneralCollections>();
            collections.Setup(c => c.GenerateDispatchingObservableCollection<IBackupInformation>()).Returns(() => new PlainCollection<IBackupInformation>());
            var factory = new Mock<IClassFactory> { DefaultValue = DefaultValue.Mock };
            factory.Setup(f => f.General.Collections).Returns(collections.Object);
            factory.Setup(f => f.Managers.ServiceManager().GetService<IBackupsService>()).Returns(service.Object);
            factory.Setup(f => f.Dialogs.GenerateMessageDialog()).Returns(_dialog.Object);
            factory.Setup(f => f.Managers.ServiceManager().GetService<ILanguagesService>()).Returns(Mock.Of<ILanguagesService>(l => l.StringGroups == new StringGroups()));
            StringHelper.ClassFactory = factory.Object;
            return new LoadOnDemandControllerBackupInformationList(factory.Object, "CY1") { NumVisibleItems = 10 };
        }

        private static int[] Ids(LoadOnDemandControllerBackupInformationList c) => c.VisibleItems.Select(i => i.ID).ToArray();

        [Fact]
        public void TheBufferIsReadAgainOnlyWhenTheWindowCrossesAThreshold()
        {
            var c = Controller();
            c.Initialize();
            Assert.True(c.Initialized);
            Assert.Equal(250, c.TotalRecords);
            Assert.Equal(Enumerable.Range(1, 10), Ids(c));

            // Buffer 1..100: the bottom threshold is 75, so rows 70..79 read a buffer centred on them.
            c.Position = 70;
            Assert.Equal(Tuple.Create(25, 124), _reads.Last());
            Assert.Equal(Enumerable.Range(70, 10), Ids(c));

            // 60..69 stays inside the thresholds 50..99 of that buffer: no read.
            c.Position = 60;
            Assert.Equal(2, _reads.Count);
            Assert.Equal(Enumerable.Range(60, 10), Ids(c));

            // The end of the list: the buffer holds the last rows and nothing lies below them.
            c.Position = 241;
            Assert.Equal(Enumerable.Range(241, 10), Ids(c));
            Assert.Equal(250, c.BufferInfo.BufferBottom);
            Assert.Equal(250, c.BufferInfo.BufferBottomThreshold);
            Assert.Equal(9, c.GetLastIndexVisible());
        }

        [Fact]
        public void ThresholdsLieAQuarterInsideTheBufferExceptAtTheEndsOfTheList()
        {
            var c = Controller();
            Assert.Equal(Tuple.Create(0, 75), c.CalculateBufferThresholds(1, 100, 250, 0));
            Assert.Equal(Tuple.Create(50, 99), c.CalculateBufferThresholds(25, 100, 250, 0));
            Assert.Equal(Tuple.Create(221, 250), c.CalculateBufferThresholds(196, 100, 250, 0));
            Assert.Equal(Tuple.Create(0, 30), c.CalculateBufferThresholds(1, 100, 30, 0));
        }

        [Fact]
        public void AddedRecordsShowAtTheEndAndACountThatDiffersIsAConcurrencyError()
        {
            var c = Controller();
            c.Initialize();
            _total = 252;
            c.AddItemsWithScroll(2);
            Assert.False(c.ConcurrencyErrorDetected);
            Assert.Equal(243, c.Position);
            Assert.Equal(252, c.VisibleItems[c.GetLastIndexVisible()].ID);

            // Another user added one more meanwhile.
            _total = 255;
            c.AddItemsWithScroll(2);
            Assert.True(c.ConcurrencyErrorDetected);
        }

        [Fact]
        public void ARemovedRecordLeavesTheWindowAndTheWindowStaysFull()
        {
            var c = Controller();
            c.Initialize();
            c.Position = 241;
            var removed = c.VisibleItems[5];
            _total = 249;
            c.RemoveItem(removed);
            Assert.Equal(249, c.TotalRecords);
            Assert.Equal(240, c.Position);
            Assert.Equal(10, c.VisibleItems.Count);
            Assert.DoesNotContain(removed, c.VisibleItems);
        }

        [Fact]
        public void AFailedReadLeavesTheListUninitializedAndReportsOnce()
        {
            var c = Controller();
            _fail = true;
            c.Initialize();
            c.Initialize();
            Assert.True(c.Error);
            Assert.False(c.Initialized);
            Assert.Empty(c.VisibleItems);
            _dialog.Verify(d => d.ShowError(It.IsAny<string>()), Times.Once);

            // A reset with the error cleared reads again.
            _fail = false;
            c.Error = false;
            c.Reset();
            c.Initialize();
            Assert.True(c.Initialized);
            Assert.Equal(10, c.VisibleItems.Count);
        }
    }
}
