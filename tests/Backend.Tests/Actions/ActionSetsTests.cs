using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Actions.System.SubActions;
using Heimdal.ClassFactories.Parts;
using Interfaces.Actions;
using Interfaces.Actions.SystemActions;
using Interfaces.ClassFactory;
using Interfaces.Entities.Systems;
using Interfaces.Entities.Systems.Cylinders;
using Interfaces.Entities.Installation;
using Interfaces.Managers;
using Interfaces.Services;
using Interfaces.UI;
using IoCContainer;
using Messages.CylinderList;
using MessagesManager.Messages.Cylinder;
using MessagesManager.Messages.Dialogs;
using MessagesManager.Messages.ViewManager;
using Moq;
using OnlineSOs.Misc;
using OnlineSOs.SecureServerMessages;
using ParametersManager.Parameters.Programming;
using Transceivers.Online.GetSetValueFieldEncodersDecoders.FieldIDs;
using Types.Views;
using Xunit;

namespace Backend.Tests.Actions
{
    /// <summary>
    /// The sub-actions of an opened system as the system actions take them from the container,
    /// bound to the system's context, with the services mocked.
    /// </summary>
    [Collection("IoC")]
    public class ActionSetsTests : IDisposable
    {
        private readonly Mock<IClassFactory> _factory = new Mock<IClassFactory> { DefaultValue = DefaultValue.Mock };
        private readonly Mock<IMessageManager> _messages = new Mock<IMessageManager>();
        private readonly Mock<IParameterManager> _parameters = new Mock<IParameterManager>();
        private readonly Mock<ISystemContext> _context = new Mock<ISystemContext> { DefaultValue = DefaultValue.Mock };
        private readonly ISystemActions _system;

        public ActionSetsTests()
        {
            IoC.UnregisterAllComponents();
            IoC.RegisterComponent(typeof(IClassFactory), _factory.Object.GetType(), InstancingMode.Singleton).SingletonInstance = _factory.Object;
            IoC.RegisterComponent(typeof(ICylindersActions), typeof(CylindersActions), InstancingMode.Instanced);
            IoC.RegisterComponent(typeof(IKeyGroupsActions), typeof(KeyGroupsActions), InstancingMode.Instanced);
            IoC.RegisterComponent(typeof(IElectronicKeysActions), typeof(ElectronicKeysActions), InstancingMode.Instanced);
            IoC.RegisterComponent(typeof(ICKeysActions), typeof(CKeysActions), InstancingMode.Instanced);
            IoC.RegisterComponent(typeof(IUserActions), typeof(global::Actions.Users.UserActions), InstancingMode.Instanced);
            IoC.RegisterComponent(typeof(ISetupOptionsActions), typeof(global::Actions.SetupOptions.SetupOptionsActions), InstancingMode.Instanced);
            IoC.RegisterComponent(typeof(IPDSetupActions), typeof(global::Actions.PDSetup.PDSetupActions), InstancingMode.Instanced);
            IoC.RegisterComponent(typeof(IProgrammingActions), typeof(global::Actions.Programming.ProgrammingActions), InstancingMode.Instanced);
            IoC.RegisterComponent(typeof(IEntityActions), typeof(global::Actions.Entities.EntityActions), InstancingMode.Instanced);
            IoC.RegisterComponent(typeof(ICustomizationActions), typeof(global::Actions.Customization.CustomizationActions), InstancingMode.Instanced);
            IoC.RegisterComponent(typeof(ITimeZoneActions), typeof(global::Actions.TimeZones.TimeZoneActions), InstancingMode.Instanced);
            IoC.RegisterComponent(typeof(IWipeCenterActions), typeof(global::Actions.WipeCenter.WipeCenterActions), InstancingMode.Instanced);
            IoC.RegisterComponent(typeof(IAuditEventActions), typeof(global::Actions.AuditEvents.AuditEventActions), InstancingMode.Instanced);
            IoC.RegisterComponent(typeof(IAddressActions), typeof(global::Actions.Persons.AddressActions), InstancingMode.Instanced);
            IoC.RegisterComponent(typeof(Interfaces.Actions.ElectronicProducts.Downloaders.IDownloaderListActions), typeof(global::Actions.ElectronicProducts.Downloaders.DownloaderListActions), InstancingMode.Instanced);
            IoC.RegisterComponent(typeof(Interfaces.Actions.ElectronicProducts.Firmwares.IFirmwareListActions), typeof(global::Actions.ElectronicProducts.Firmwares.FirmwareListActions), InstancingMode.Instanced);
            IoC.RegisterComponent(typeof(Interfaces.Actions.AAKeysActions.IAAKeysActions), typeof(global::Actions.AAKeys.AAKeysActions), InstancingMode.Instanced);
            IoC.RegisterComponent(typeof(Interfaces.Actions.ElectronicProducts.ElectronicProducts.IElectronicProductActions), typeof(global::Actions.ElectronicProducts.ElectronicProducts.ElectronicProductActions), InstancingMode.Instanced);
            _factory.Setup(f => f.Actions).Returns(new ClassFactoryActions(null));
            _factory.Setup(f => f.Managers.MessageManager()).Returns(_messages.Object);
            _factory.Setup(f => f.Managers.ParameterManager()).Returns(_parameters.Object);
            _context.SetupProperty(c => c.PendingChanges, false);
            _system = new global::Actions.System.StandardCLIQSystemActions(_factory.Object, _context.Object);
        }

        public void Dispose() => IoC.UnregisterAllComponents();

        private Mock<TService> Service<TService>() where TService : class
        {
            var service = new Mock<TService> { DefaultValue = DefaultValue.Mock };
            _factory.Setup(f => f.Managers.ServiceManager().GetService<TService>()).Returns(service.Object);
            return service;
        }

        private Mock<ICylinder> Cylinder(int id, int recordVersion)
        {
            var cylinder = new Mock<ICylinder>();
            cylinder.SetupProperty(c => c.RecordVersion, recordVersion);
            cylinder.SetupProperty(c => c.Broken, false);
            cylinder.Setup(c => c.ID).Returns(id);
            return cylinder;
        }

        [Fact]
        public async Task CylinderFieldEditKeepsTheServersRecordVersionAndARefusedOnePutsTheOldValueBack()
        {
            var cylinders = new Mock<ICylindersService>();
            _context.Setup(c => c.ServicesCache.CylindersService).Returns(cylinders.Object);
            var cylinder = Cylinder(4, 2);
            cylinders.Setup(s => s.SetCylinderFieldAsync(4, 2, 1, "a", "b")).ReturnsAsync(3);
            cylinders.Setup(s => s.SetCylinderFieldAsync(4, 3, 8, "x", "y")).ThrowsAsync(new InvalidOperationException());

            Assert.Same(_system.CylindersActions, _system.CylindersActions);
            await _system.CylindersActions.SetCylinderFieldAsync(cylinder.Object, 4, 1, "a", "b");
            await Assert.ThrowsAsync<InvalidOperationException>(() => _system.CylindersActions.SetCylinderFieldAsync(cylinder.Object, 4, 8, "x", "y"));

            Assert.Equal(3, cylinder.Object.RecordVersion);
            _messages.Verify(m => m.Send(It.Is<CylinderUpdatedMessage>(u => u.Cylinder == cylinder.Object)), Times.Once);
            _messages.Verify(m => m.Send(It.Is<CylinderFieldCancelUpdateMessage>(c => c.IDField == 8 && (string)c.DBValue == "x")), Times.Once);
        }

        [Fact]
        public async Task MarkingCylindersBrokenChangesOnlyThoseNotBrokenYetAndLeavesTheSystemToSave()
        {
            var cylinders = new Mock<ICylindersService>();
            _context.Setup(c => c.ServicesCache.CylindersService).Returns(cylinders.Object);
            var whole = Cylinder(1, 0);
            var broken = Cylinder(2, 0);
            broken.Object.Broken = true;
            cylinders.Setup(s => s.GetCylinderByIDAsync(1)).ReturnsAsync(whole.Object);
            cylinders.Setup(s => s.GetCylinderByIDAsync(2)).ReturnsAsync(broken.Object);
            var items = new ObservableCollection<object>();
            foreach (int id in new[] { 1, 2 })
            {
                var item = new Mock<IListItem>();
                item.Setup(i => i.ID).Returns(id);
                items.Add(item.Object);
            }

            await _system.CylindersActions.SetCylinderAsBrokenAsync(items);

            Assert.True(whole.Object.Broken);
            Assert.True(_context.Object.PendingChanges);
            _messages.Verify(m => m.Send(It.IsAny<CylinderUpdatedMessage>()), Times.Once);
        }

        [Fact]
        public void KeyGroupFieldIsReadByTheServersFieldId()
        {
            var keyGroups = new Mock<IKeyGroupsService>();
            _context.Setup(c => c.ServicesCache.KeyGroupsService).Returns(keyGroups.Object);
            var group = new Mock<IKeyGroup>();
            group.Setup(g => g.Name).Returns("Staff");
            group.Setup(g => g.Notes).Returns("Night shift");
            keyGroups.Setup(k => k.GetKeyGroupByID(6, false)).Returns(group.Object);

            var result = _system.KeyGroupsActions.GetKeyGroupField(1, 2, 6, (int)KeyGroupField.Description);

            Assert.Equal("Night shift", result.Value);
            Assert.Equal(6, result.IDKeyGroup);
        }

        [Fact]
        public void ProgrammingACKeyOpensTheProgrammingCardWithTheKey()
        {
            var cKey = new Mock<ICKey>();
            cKey.Setup(c => c.ID).Returns(9);

            _system.CKeysActions.ProgramCKeyAsync(cKey.Object);

            _parameters.Verify(p => p.AddParameter(It.Is<ShowProgrammingCardParameter>(s => s.ElementID == 9 && s.Item == cKey.Object)), Times.Once);
            _messages.Verify(m => m.Send(It.Is<OpenViewMessage>(v => v.ViewType == ViewType.ProgrammingCard)), Times.Once);
        }

        [Fact]
        public void RefusedUserFieldEditPutsTheOldValueBackInTheCard()
        {
            var users = Service<IUsersService>();
            var user = new Mock<IUser>();
            user.SetupProperty(u => u.RecordVersion, 5);
            users.Setup(u => u.SetUserField(1, 2, 5, 3, "old", "new")).Returns(6);
            users.Setup(u => u.SetUserField(1, 2, 6, 4, "x", "y")).Throws(new InvalidOperationException());
            var actions = new global::Actions.ActionManager(_factory.Object).UserActions;

            actions.SetUserField(user.Object, 1, 2, 3, "old", "new");
            Assert.Throws<InvalidOperationException>(() => actions.SetUserField(user.Object, 1, 2, 4, "x", "y"));

            Assert.Equal(6, user.Object.RecordVersion);
            _messages.Verify(m => m.Send(It.Is<Messages.Users.UserFieldCancelUpdateMessage>(c => c.IDField == 4)), Times.Once);
        }

        [Fact]
        public async Task IssuedKeyGoesToTheUserWhoseKeyListIsOpen()
        {
            var users = Service<IUsersService>();
            var user = new Mock<IUser>().Object;
            var key = new Mock<Interfaces.Entities.General.IAAKey>().Object;
            _parameters.Setup(p => p.GetParameter<ParametersManager.Parameters.UserList.ShowUserIssuableKeyListParameter>())
                .Returns(new ParametersManager.Parameters.UserList.ShowUserIssuableKeyListParameter(user));

            await new global::Actions.ActionManager(_factory.Object).UserActions.IssueKeyToUserAsync(key);

            users.Verify(u => u.IssueKeyToUserAsync(key, user), Times.Once);
            _messages.Verify(m => m.Send(It.Is<CloseViewMessage>(v => v.ViewType == ViewType.IssuableKeys)), Times.Once);
        }

        [Fact]
        public void SavingOnlyTheComputerOptionsKeepsThePortAndLeavesTheInstallationAlone()
        {
            var options = Service<Interfaces.Services.SetupOptions.ISetupOptionsService>();
            var context = Service<Interfaces.Services.ApplicationContext.IApplicationContextService>();
            context.Setup(c => c.Computer.IDComputer).Returns("PC1");
            var computer = new Mock<Interfaces.Services.SetupOptions.SubParts.ComputerSetupOptionsParts.IComputerSetupOptionsCombinedData>();
            computer.Setup(c => c.LocalPDPort).Returns(3);
            computer.Setup(c => c.LocalPDPortSpeed).Returns(9600);
            var installation = new Mock<Interfaces.Services.SetupOptions.SubParts.InstallationSetupOptionsParts.IInstallationSetupOptionsCombinedData>().Object;

            new global::Actions.ActionManager(_factory.Object).SetupOptionsActions.SaveSetupOptions(installation, null, computer.Object, global::Types.SetupOptions.SetupOptionsUpdateMode.Computer);

            options.Verify(o => o.ComputerOptions.SaveLocalPDComputerSetupOptionsAsync("PC1", 3, 9600), Times.Once);
            options.Verify(o => o.InstallationOptions.SetOptionsFromCombinedData(It.IsAny<Interfaces.Services.SetupOptions.SubParts.InstallationSetupOptionsParts.IInstallationSetupOptionsCombinedData>()), Times.Never);
            _messages.Verify(m => m.Send(It.Is<CloseViewMessage>(v => v.ViewType == ViewType.SetupOptions)), Times.Once);
        }

        [Fact]
        public async Task PortCaptureKeepsTheFirstPortAndSpeedThatAnswerAndEndsItsJob()
        {
            var cliqApi = Service<ICLIQAPIService>();
            cliqApi.Setup(c => c.GetComPortList()).Returns(new System.Collections.Generic.List<int> { 1, 4 });
            cliqApi.Setup(c => c.GetComPortSpeedList()).Returns(new System.Collections.Generic.List<int> { 9600, 57600 });
            cliqApi.Setup(c => c.CheckCommunication(4, 57600)).Returns(true);
            var jobs = new Mock<IJobManager>();
            _factory.Setup(f => f.Managers.JobManager()).Returns(jobs.Object);
            var options = new Mock<Interfaces.Entities.ElectronicProducts.IProgrammingDeviceOptions>();
            options.SetupAllProperties();

            await new global::Actions.ActionManager(_factory.Object).PDSetupActions.CapturingPortPDSetupAsync(options.Object);

            Assert.Equal(4, options.Object.CommPort);
            Assert.Equal(57600, options.Object.CommSpeed);
            jobs.Verify(j => j.StartJob(global::Types.General.JobType.PDSetupCapturingPort), Times.Once);
            jobs.Verify(j => j.FinalizeJob(It.IsAny<IJob>()), Times.Once);
        }

        [Fact]
        public void ElectronicProductFieldEditKeepsTheServersRecordVersionAndARefusedOnePutsTheOldValueBack()
        {
            var products = Service<IElectronicProductsService>();
            var product = new Mock<Interfaces.Entities.ElectronicProducts.IElectronicProduct>();
            product.SetupProperty(p => p.RecordVersion, 1);
            products.Setup(p => p.SetElectronicProductOptionField(7, 1, 2, "a", "b")).Returns(2);
            products.Setup(p => p.SetElectronicProductMotorDriver2Field(7, 2, 5, 10, 20)).Throws(new InvalidOperationException());
            var actions = new global::Actions.ActionManager(_factory.Object).ElectronicProductActions;

            actions.SetElectronicProductOptionField(product.Object, 7, 2, "a", "b");
            Assert.Throws<InvalidOperationException>(() => actions.SetElectronicProductMotor2Field(product.Object, 7, 5, 10, 20));

            Assert.Equal(2, product.Object.RecordVersion);
            _messages.Verify(m => m.Send(It.IsAny<MessagesManager.Messages.ElectronicProducts.ElectronicProducts.ElectronicProductChangedMessage>()), Times.Once);
            _messages.Verify(m => m.Send(It.Is<Messages.ElectronicProducts.ElectronicProducts.ElectronicProductFieldCancelUpdateMessage>(c => c.IDField == 5)), Times.Once);
        }

        [Fact]
        public void AAKeyPinChangesOnlyWhenTheTwoNewPinsAgreeAndAuthenticatesWithTheCurrentPin()
        {
            var aaKeys = Service<IAAKeysService>();
            var actions = new global::Actions.ActionManager(_factory.Object).AAKeysActions;
            var current = ProtectedString.From("111111");

            actions.ValidateChangeAAKeyPin(current, ProtectedString.From("222222"), ProtectedString.From("333333"));
            actions.ValidateChangeAAKeyPin(current, ProtectedString.From("222222"), ProtectedString.From("222222"));

            aaKeys.Verify(a => a.ChangeAAKeyPin(It.IsAny<AuthenticationData>(), It.IsAny<ProtectedString>()), Times.Once);
            aaKeys.Verify(a => a.ChangeAAKeyPin(It.Is<AuthenticationData>(d => d.AuthenticationType == AuthenticationType.Pin && d.PinOrPukValue.Value == "111111"),
                It.Is<ProtectedString>(p => p.GetData() == "222222")), Times.Once);
        }

        [Fact]
        public async Task CombinedProgrammingCountsEachKindOfMarkedElementAndCLIQGoLeavesOutCKeysAndPDs()
        {
            var context = Service<Interfaces.Services.ApplicationContext.IApplicationContextService>();
            context.Setup(c => c.Systems.OpenedSystems.ActiveSystem).Returns(_context.Object);
            var keys = new Mock<IElectronicKeysService>();
            keys.Setup(k => k.GetElectronicKeysToProgramAsync()).ReturnsAsync(new System.Collections.Generic.SortedSet<global::Types.Programming.ProgrammingElectronicKey>
                { new global::Types.Programming.ProgrammingElectronicKey(1, false, 1), new global::Types.Programming.ProgrammingElectronicKey(-2, true, 1) });
            var cylinders = new Mock<ICylindersService>();
            cylinders.Setup(c => c.GetCylindersToProgramAsync()).ReturnsAsync(new System.Collections.Generic.HashSet<global::Types.Programming.ProgrammingCylinderSideWithId>
                { new global::Types.Programming.ProgrammingCylinderSideWithId(5, global::Types.Programming.ProgrammingCylinderSide.A), new global::Types.Programming.ProgrammingCylinderSideWithId(5, global::Types.Programming.ProgrammingCylinderSide.B) });
            var cKeys = new Mock<ICKeysService>();
            cKeys.Setup(c => c.GetCKeysToProgramAsync()).ReturnsAsync(new System.Collections.Generic.Dictionary<int, string> { { 3, "" }, { -4, "" }, { -6, "" } });
            _context.Setup(c => c.ServicesCache.ElectronicKeysService).Returns(keys.Object);
            _context.Setup(c => c.ServicesCache.CylindersService).Returns(cylinders.Object);
            _context.Setup(c => c.ServicesCache.CKeysService).Returns(cKeys.Object);
            var remotePDs = new Mock<IRemotePDsService>();
            remotePDs.Setup(r => r.GetRemotePDsToProgramAsync()).ReturnsAsync(new System.Collections.Generic.Dictionary<int, string>());
            _context.Setup(c => c.ServicesCache.RemotePDsService).Returns(remotePDs.Object);
            var actions = new global::Actions.ActionManager(_factory.Object).ProgrammingActions;

            await actions.ShowCWMCombinedProgrammingCard();
            await actions.ShowCLIQGoCombinedProgrammingCard();

            _parameters.Verify(p => p.AddParameter(It.Is<ProgrammingElementsOptionsParameter>(o => o.NrKeys == 2 && o.NumCLIQConnectKeys == 1 && o.NrCyls == 1 && o.NrCylsSides == 2 && o.NrCKeys == 3 && o.NumCLIQConnectCKeys == 2)), Times.Once);
            _parameters.Verify(p => p.AddParameter(It.Is<ProgrammingElementsOptionsParameter>(o => o.NrCKeys == 0 && !o.ProgramCKeys && o.ProgramCyls)), Times.Once);
            cKeys.Verify(c => c.GetCKeysToProgramAsync(), Times.Once);
        }

        [Fact]
        public async Task DeletedEntityComesBackThroughItsOwnServiceAndAnUnknownOneChangesNothing()
        {
            var keyGroups = new Mock<IKeyGroupsService>();
            _context.Setup(c => c.ServicesCache.KeyGroupsService).Returns(keyGroups.Object);
            var group = new Mock<IKeyGroup>().Object;
            var actions = new global::Actions.ActionManager(_factory.Object).EntityActions;

            await actions.SetEntityAsNotDeleted(_context.Object, "not an entity");
            Assert.False(_context.Object.PendingChanges);
            await actions.SetEntityAsNotDeleted(_context.Object, group);

            keyGroups.Verify(k => k.SetKeyGroupAsNotDeletedAsync(group), Times.Once);
            Assert.True(_context.Object.PendingChanges);
        }

        [Fact]
        public async Task EnablingAndDisablingFirmwaresTurnsEachSelectedOneTheOtherWay()
        {
            var firmwares = Service<IFirmwaresService>();
            var active = new Mock<Interfaces.Entities.ElectronicProducts.IFirmware>();
            active.SetupProperty(f => f.Active, true);
            var inactive = new Mock<Interfaces.Entities.ElectronicProducts.IFirmware>();
            inactive.SetupProperty(f => f.Active, false);
            firmwares.Setup(f => f.GetFirmwareByID(1)).Returns(active.Object);
            firmwares.Setup(f => f.GetFirmwareByID(2)).Returns(inactive.Object);
            var selected = new ObservableCollection<object>();
            foreach (int id in new[] { 1, 2 })
            {
                var item = new Mock<Interfaces.UI.ElectronicProducts.Firmwares.IFirmwareListItem>();
                item.Setup(i => i.ID).Returns(id);
                selected.Add(item.Object);
            }

            await new global::Actions.ActionManager(_factory.Object).FirmwareListActions.EnableDisableFirmwareAsync(null, selected);

            Assert.False(active.Object.Active);
            Assert.True(inactive.Object.Active);
            firmwares.Verify(f => f.UpdateFirmwareAsync(It.IsAny<Interfaces.Entities.ElectronicProducts.IFirmware>()), Times.Exactly(2));
        }

        [Fact]
        public void MainWindowFramesCardsAndFiltersAreAskedForByMessage()
        {
            var manager = new global::Actions.ActionManager(_factory.Object);
            var filter = new Interfaces.Entities.Misc.AuditEventsFilterInformation();
            var address = new Mock<Interfaces.Entities.Misc.IAddress>().Object;

            manager.CustomizationActions.ShowFrame(FrameType.KeyList);
            manager.TimeZoneActions.AssignTimeZone("Europe/Berlin", "+01:00");
            manager.WipeCenterActions.WipeKey();
            manager.AuditEventActions.FilterAuditEventList(filter);
            manager.AddressActions.UpdateAddressAndCloseCard(address, default(global::Types.Entities.Misc.AddressType), null);

            _messages.Verify(m => m.Send(It.Is<MessagesManager.Messages.FrameManager.ShowFrameMessage>(f => f.FrameType == FrameType.KeyList)), Times.Once);
            _messages.Verify(m => m.Send(It.Is<MessagesManager.Messages.TimeZone.TimeZoneAssignedMessage>(t => t.SelectedTimeZone == "Europe/Berlin")), Times.Once);
            _messages.Verify(m => m.Send(It.Is<CloseViewMessage>(v => v.ViewType == ViewType.SelectTimeZone)), Times.Once);
            _parameters.Verify(p => p.AddParameter(It.Is<ParametersManager.Parameters.Programming.IsProgrammingOrWipeParameter>(w => w.IsWipe)), Times.Once);
            _messages.Verify(m => m.Send(It.Is<MessagesManager.Messages.General.AuditEventListFiltered>(a => a.AuditEventsFilterInformation == filter && !a.ToShowInformation)), Times.Once);
            _messages.Verify(m => m.Send(It.Is<MessagesManager.Messages.General.AddressChangedMessage>(a => a.Address == address)), Times.Once);
        }

        [Fact]
        public void ClosingADownloaderNodeRemovesTheRowsUpToTheNextNode()
        {
            var rows = new System.Collections.Generic.List<Interfaces.UI.ElectronicProducts.Downloaders.IDownloaderListItem>();
            foreach (var type in new[] { global::Types.ElectronicProducts.DownloaderList.DownloaderListItemType.NodeASIC1, global::Types.ElectronicProducts.DownloaderList.DownloaderListItemType.ASIC1,
                global::Types.ElectronicProducts.DownloaderList.DownloaderListItemType.ASIC1, global::Types.ElectronicProducts.DownloaderList.DownloaderListItemType.NodeASIC2, global::Types.ElectronicProducts.DownloaderList.DownloaderListItemType.ASIC2 })
            {
                var row = new Mock<Interfaces.UI.ElectronicProducts.Downloaders.IDownloaderListItem>();
                row.Setup(r => r.ItemType).Returns(type);
                row.SetupProperty(r => r.NodeState, global::Types.UI.ListNodeState.Opened);
                rows.Add(row.Object);
            }
            var data = new ObservableCollection<Interfaces.UI.ElectronicProducts.Downloaders.IDownloaderListItem>(rows);
            var list = new Mock<Interfaces.UI.ElectronicProducts.Downloaders.IDownloaderListItems>();
            list.Setup(l => l.Data).Returns(data);
            list.Setup(l => l.FindItemPosition(It.IsAny<Interfaces.UI.ElectronicProducts.Downloaders.IDownloaderListItem>())).Returns<Interfaces.UI.ElectronicProducts.Downloaders.IDownloaderListItem>(i => data.IndexOf(i));
            list.Setup(l => l.Get(It.IsAny<int>())).Returns<int>(i => data[i]);
            list.Setup(l => l.RemoveItem(It.IsAny<int>())).Callback<int>(i => data.RemoveAt(i));

            new global::Actions.ActionManager(_factory.Object).DownloaderListActions.CloseNode(list.Object, rows[0]);

            Assert.Equal(new[] { rows[0], rows[3], rows[4] }, data);
            Assert.Equal(global::Types.UI.ListNodeState.Closed, rows[0].NodeState);
        }

        [Fact]
        public void UserFieldEditThatMetAnotherEditAsksWhichToKeepAndKeepsTheStoredOne()
        {
            var users = Service<IUsersService>();
            var user = new Mock<IUser>();
            user.SetupProperty(u => u.RecordVersion, 5);
            var stored = new Mock<IUser>();
            stored.Setup(u => u.Notes).Returns("stored");
            users.Setup(u => u.SetUserField(1, 2, 5, 6, "old", "mine")).Throws(new global::CustomExceptions.Online.Edit.OnlineEditConflictException());
            users.Setup(u => u.GetUserByID(1, 2)).Returns(stored.Object);
            var dialog = new Mock<Interfaces.Dialogs.IEditConflictDialog>();
            dialog.Setup(d => d.ShowEditConflict(It.IsAny<global::Types.Entities.General.EntityType>(), "2", 6, "stored", "mine")).Returns(global::Types.MessageDialog.EditConflictDialogResult.KeepDBValue);
            _factory.Setup(f => f.Dialogs.GenerateEditConflictDialog()).Returns(dialog.Object);
            global::Actions.Utils.HandlerConflicts.ClassFactory = _factory.Object;

            new global::Actions.ActionManager(_factory.Object).UserActions.SetUserField(user.Object, 1, 2, 6, "old", "mine");

            dialog.Verify(d => d.ShowEditConflict(It.IsAny<global::Types.Entities.General.EntityType>(), "2", 6, "stored", "mine"), Times.Once);
            _messages.Verify(m => m.Send(It.Is<MessagesManager.Messages.Users.UserUpdatedMessage>(u => u.User == stored.Object)), Times.Once);
            _messages.Verify(m => m.Send(It.IsAny<Messages.Users.UserFieldCancelUpdateMessage>()), Times.Never);
        }

        /// <summary>
        /// The conflict of a customer's field (numbered as the card saves it) shows that field's
        /// stored value.
        /// </summary>
        [Fact]
        public async Task CustomerFieldEditThatMetAnotherEditShowsThatFieldsStoredValue()
        {
            var customers = Service<ICustomersService>();
            var stored = new Mock<Interfaces.Entities.General.ICustomer>();
            stored.Setup(c => c.DisplayName).Returns("stored");
            customers.Setup(c => c.SetCustomerFieldAsync(1, 2, It.IsAny<int>(), 1, "old", "mine", "")).ThrowsAsync(new global::CustomExceptions.Online.Edit.OnlineEditConflictException());
            customers.Setup(c => c.GetCustomerByIDAsync(2)).ReturnsAsync(stored.Object);
            var dialog = new Mock<Interfaces.Dialogs.IEditConflictDialog>();
            _factory.Setup(f => f.Dialogs.GenerateEditConflictDialog()).Returns(dialog.Object);
            global::Actions.Utils.HandlerConflicts.ClassFactory = _factory.Object;

            await new global::Actions.ActionManager(_factory.Object).SystemsActions.UpdateCustomerFieldAsync(new Mock<Interfaces.Entities.General.ICustomer>().Object, 1, 2, 1, "old", "mine");

            dialog.Verify(d => d.ShowEditConflict(global::Types.Entities.General.EntityType.Customer, "2", 1, "stored", "mine"), Times.Once);
        }

        /// <summary>
        /// A product's option flag that met another edit and is cancelled in the conflict dialog
        /// is put back on the screen.
        /// </summary>
        [Fact]
        public void ProductOptionFlagEditThatMetAnotherEditAndIsCancelledIsPutBack()
        {
            var products = Service<IElectronicProductsService>();
            products.Setup(p => p.SetElectronicProductOptionField(4, It.IsAny<int>(), 11, true, false)).Throws(new global::CustomExceptions.Online.Edit.OnlineEditConflictException());
            var dialog = new Mock<Interfaces.Dialogs.IEditConflictDialog>();
            dialog.Setup(d => d.ShowEditConflict(It.IsAny<global::Types.Entities.General.EntityType>(), "4", 11, It.IsAny<string>(), It.IsAny<string>())).Returns(global::Types.MessageDialog.EditConflictDialogResult.Cancel);
            _factory.Setup(f => f.Dialogs.GenerateEditConflictDialog()).Returns(dialog.Object);
            global::Actions.Utils.HandlerConflicts.ClassFactory = _factory.Object;

            new global::Actions.ActionManager(_factory.Object).ElectronicProductActions.SetElectronicProductOptionField(new Mock<Interfaces.Entities.ElectronicProducts.IElectronicProduct>().Object, 4, 11, true, false);

            _messages.Verify(m => m.Send(It.Is<Messages.ElectronicProducts.ElectronicProducts.ElectronicProductFieldCancelUpdateMessage>(c => c.IDField == 11 && c.Zone == 1)), Times.Once);
        }
    }
}
