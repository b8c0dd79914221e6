using System;
using System.Linq;
using System.Threading.Tasks;
using Backend.Tests.Fixture;
using ExceptionUtils;
using Interfaces.Entities.Systems.Cylinders;
using Interfaces.Services;
using Interfaces.UI.ContextOptions;
using MessagesManager.Messages.CylinderList;
using Moq;
using OnlineSOs;
using OnlineSOs.Entities;
using OnlineSOs.Enumerations;
using OnlineSOs.Enumerations.Cylinders;
using OnlineSOs.Enumerations.Systems;
using OnlineSOs.Messages.Cylinders;
using OnlineSOs.Messages.ElectronicKeys;
using OnlineSOs.Replies.Cylinders;
using Optional;
using Transceivers.Online.Dispatchers.PagedDataSource;
using Transceivers.Online.HeimdalBusinessServicesClient;
using Types.General;
using Types.Views;
using ViewModels.Cylinder;
using ViewModels.Frames.CylinderList;
using ViewModels.Frames.CylinderList.DataModel;
using Xunit;

namespace Backend.Tests.Jobs
{
    /// <summary>
    /// The cylinder list and card of the open system, through the program as the start builds it
    /// to the cylinders contract. (The list's frame view model holds its WPF card: the list and its
    /// commands are built as the frame class factory builds them around it.)
    /// </summary>
    [Collection("IoC")]
    public class CylindersJobTests : IDisposable
    {
        private readonly ProgramFixture _program = new ProgramFixture();
        private readonly Mock<ICylindersServiceContract> _cylinders;

        public CylindersJobTests()
        {
            _cylinders = _program.Contract<ICylindersServiceContract>();
            _cylinders.Setup(c => c.GetCylindersToProgram(It.IsAny<GetElementsToProgramServerMessage>())).Returns(new GetCylindersToProgramServerReply());
        }

        public void Dispose() => _program.Dispose();

        private static CylinderSO Cylinder(int id, string name)
        {
            var cylinder = CylinderSO.CreateWithDefaultValues(id, 1, 8);
            cylinder.Name = name;
            cylinder.ASide.SideType = CylinderSideTypeSO.Electronic;
            cylinder.BSide.SideType = CylinderSideTypeSO.None;
            cylinder.SidesType = CylinderSidesTypeSO.ElectronicNone;
            return cylinder;
        }

        /// <summary>
        /// The list creates a cylinder in the open system and selects it once the list is read
        /// again; the one selected is deleted; an imported system's list does neither.
        /// </summary>
        [Fact]
        public async Task TheListCreatesACylinderSelectsItAndDeletesTheSelectedOneButNotInAnImportedSystem()
        {
            await _program.SignInAsync();
            ISystemContext system = await _program.OpenSystemAsync(8, SystemSOType.CLIQGo);
            int stored = 1;
            _cylinders.Setup(c => c.GetCylinderRangeBySystem(It.IsAny<GetCylinderRangeBySystemServerMessage>())).Returns(() => new RangeInformation<CylinderSO>
            {
                Elements = Enumerable.Range(1, stored).Select(id => Cylinder(id, "c" + id)).ToList(), Total = stored, TotalFiltered = stored
            });
            _cylinders.Setup(c => c.CreateCylinder(It.IsAny<CreateCylinderServerMessage>())).Returns(() => Cylinder(++stored, "new"));
            var context = _program.Context;
            var source = DataSourceFactory.ForCylinders(system.System, _program.ClassFactory.General.Communications.GenerateTransceiver().CylindersDispatcher,
                _program.ClassFactory.Managers.ActionManager().SystemActions(system).CylinderListActions, new MarkForProgrammingCylinderObserver(context),
                ArrangementData<ElementSortingField>.Default, context, system.OpenedByOrderId, GeneralExceptionUtilsFacade.Instance);
            var list = new ListViewModel<ElementSortingField>(new SelectableDataSource<IArrangeableDataSource<ArrangementData<ElementSortingField>>>(source, true),
                new FilterableDataSource(source), SortingItemCollectionFactory.ElementSortingItems());
            var commands = new CylinderListCommands(_program.ClassFactory, system, list, FrameType.CylinderList);
            // The list shown first, as the user sees it: a first page read later would take the new one's place.
            await ProgramFixture.Until(() => list.DataSource.SelectedItem != null);

            commands.CmdCreateNew.Execute(null);
            await ProgramFixture.Until(() => (commands.CmdParamsShowCylinderCard.Item as ICylinder)?.ID == 2);
            commands.DeleteSelected.Execute(null);

            await ProgramFixture.Until(() => _cylinders.Invocations.Any(i => i.Method.Name == nameof(ICylindersServiceContract.DeleteCylinder)));
            _cylinders.Verify(c => c.CreateCylinder(It.Is<CreateCylinderServerMessage>(m => m.AccessToken == JobSteps.Token && m.IDInstallation == 1 && m.IDSystem == 8)), Times.Once);
            _cylinders.Verify(c => c.DeleteCylinder(It.Is<DeleteCylinderServerMessage>(m => m.AccessToken == JobSteps.Token && m.IDSystem == 8 && m.IDCylinder == 2)), Times.Once);
            // An imported system's cylinders are neither created nor deleted.
            system.System.IsImported = true;
            Assert.False(commands.CmdCreateNew.CanExecute(null));
            Assert.False(commands.DeleteSelected.CanExecute(null));
        }

        /// <summary>
        /// The card of the cylinder shown saves a field edited under the cylinder's record
        /// version. (A field the server refuses is put back and the card goes on:
        /// CylinderListTests keeps that rule.)
        /// </summary>
        [Fact]
        public async Task TheCardSavesAnEditedFieldUnderTheCylindersRecordVersion()
        {
            await _program.SignInAsync();
            ISystemContext system = await _program.OpenSystemAsync(8, SystemSOType.CLIQGo);
            _cylinders.Setup(c => c.GetCylinderByID(It.Is<GetCylinderByIDServerMessage>(m => m.IDCylinder == 4))).Returns(Cylinder(4, "a"));
            _cylinders.Setup(c => c.SetCylinderField(It.IsAny<SetCylinderFieldServerMessage>())).Returns(2);
            var card = new VMCylinderCard(_program.ClassFactory, Option.None<IContextOptionCommand>(), _program.ClassFactory.Managers.ServiceManager().GetService<ICylindersService>(system), system);
            _program.ClassFactory.Managers.MessageManager().Process(new ShowSimpleCylinderCardInListMessage(4, UIBehaviour.RefreshFrame));
            await ProgramFixture.Until(() => card.Cylinder != null);

            var name = card.Fields[CylinderField.Name];
            name.NewValue = "b";
            card.CmdUpdateField.Execute(name);

            await ProgramFixture.Until(() => card.Cylinder.RecordVersion == 2);
            _cylinders.Verify(c => c.SetCylinderField(It.Is<SetCylinderFieldServerMessage>(m => m.AccessToken == JobSteps.Token && m.IDSystem == 8 && m.IDCylinder == 4 && m.RecordVersion == 1
                && m.OldValue == "a" && m.NewValue == "b")), Times.Once);
            Assert.Equal("b", card.Cylinder.Name);
        }
    }
}
