using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Backend.Tests.Fixture;
using Interfaces.IO;
using Interfaces.Services;
using Moq;
using OnlineSOs.Entities;
using OnlineSOs.Enumerations.ASIC;
using OnlineSOs.Enumerations.CLIQ.ElectronicProducts;
using OnlineSOs.Enumerations.ElectronicProducts;
using OnlineSOs.Enumerations.ElectronicProducts.Firmwares;
using OnlineSOs.Messages.Customization.Configuration;
using OnlineSOs.Messages.ElectronicProducts;
using OnlineSOs.Messages.Firmwares;
using OnlineSOs.Replies.Configuration;
using OnlineSOs.Replies.Special;
using OnlineSOUtils.Utils;
using Transceivers.Online.HeimdalAdministratorServicesClient;
using Transceivers.Online.HeimdalBusinessServicesClient;
using Types;
using Types.ElectronicProducts;
using Types.ElectronicProducts.ElectronicProductList;
using Types.ElectronicProducts.Firmwares;
using Types.Views;
using ViewModels.ElectronicProducts.ElectronicProductCard;
using ViewModels.ElectronicProducts.FirmwareCard;
using ViewModels.Frames.ElectronicProducts;
using Xunit;

namespace Backend.Tests.Jobs
{
    /// <summary>
    /// A firmware made from a kind's header, the preselected cylinder product, a product card's
    /// field groups, and the products' export and import, through the program as the start builds
    /// it, each read at its operation.
    /// </summary>
    public partial class ElectronicProductsJobTests
    {
        /// <summary>
        /// A header's new firmware takes its kind's ASIC: the remote PDs' own, the ASIC2 for the
        /// keys and cylinders.
        /// </summary>
        [Theory]
        [InlineData(FirmwareListItemType.CaptureSmartKeyASIC2CylinderType, FirmwareTypeSO.ASIC2Cylinder, ASICTypeSO.ASIC2)]
        [InlineData(FirmwareListItemType.WallReaderPDType, FirmwareTypeSO.WallPD, ASICTypeSO.RemotePD)]
        public async Task AKindsHeaderCreatesAFirmwareOfThatKindAndItsASICFromTheFileChosen(FirmwareListItemType kind, FirmwareTypeSO type, ASICTypeSO asic)
        {
            var (list, firmwares) = await FirmwareList();
            firmwares.Setup(f => f.CreateFirmware(It.IsAny<CreateFirmwareServerMessage>())).Returns(new MulticommandServerReply { Done = true, ResultCode = 0,
                Data = MulticommandDataSerializer.SerializeMulticommandData(typeof(FirmwareSO), Firmware(21, "new", 1, type)) });
            VMFirmwareCard card = null;
            _program.Frames.OnFrame(FrameType.SimpleNewASIC2FirmwareCard, () => card = new VMFirmwareCard(_program.ClassFactory));
            var header = Header(list, kind).FirmwareListItem;

            header.CmdCreateFirmware.Execute(header.CmdParamsCreateFirmware);
            await ProgramFixture.Until(() => card?.Firmware != null);
            string file = Path.GetTempFileName();
            File.WriteAllBytes(file, new byte[] { 7 });
            card.Firmware.Name = "new";
            card.FilePath = file;
            File.Delete(file);
            card.CmdUpdateOrCreateFirmware.Execute(card.CmdParamsUpdateOrCreateFirmware);

            await ProgramFixture.Until(() => firmwares.Invocations.Any(i => i.Method.Name == nameof(IAdministratorFirmwaresServiceContract.CreateFirmware)));
            firmwares.Verify(f => f.CreateFirmware(It.Is<CreateFirmwareServerMessage>(m => m.AccessToken == JobSteps.Token && m.Name == "new" && m.FirmwareType == type
                && m.ASICType == asic && m.BinaryData.Single() == 7)), Times.Once);
        }

        /// <summary>
        /// The cylinder's row of the preselected products' card lists the server's normal
        /// cylinder products on the selection card, and the one chosen there is saved as the
        /// configuration's cylinder product.
        /// </summary>
        [Fact]
        public async Task TheCylinderProductChosenAmongTheServersNormalCylinderProductsIsSavedAsThePreselectedCylinder()
        {
            await _program.SignInAtTheFactoryAsync();
            _program.Contract<IConfigurationServiceContract>().Setup(c => c.GetPreselectedElectronicProductsConfiguration(It.IsAny<GetConfigurationDataPreselectedElectronicProductsServerMessage>()))
                .Returns(new ConfigurationPreselectedElectronicProductsSO { CylinderElectronicProductID = 70, RecordVersion = 4 });
            _program.Contract<IElectronicProductsServiceContract>().Setup(p => p.GetElectronicProductByID(It.IsAny<GetElectronicProductByIDServerMessage>()))
                .Returns((GetElectronicProductByIDServerMessage m) => new ElectronicProductSO { ID = m.IDElectronicProduct, ElectronicProductType = ElectronicProductTypeSO.Cylinder, Name = "p" + m.IDElectronicProduct });
            var configuration = _program.Contract<IAdministratorConfigurationServiceContract>();
            var valid = new GetValidPreselectedElectronicProductsServerReply();
            valid.ValidElectronicProducts.Add(new ElectronicProductSO { ID = 71, ElectronicProductType = ElectronicProductTypeSO.Cylinder, Name = "p71" });
            configuration.Setup(c => c.GetValidPreselectedElectronicProducts(It.IsAny<GetValidPreselectedElectronicProductsServerMessage>())).Returns(valid);
            configuration.Setup(c => c.SetPreselectedElectronicProductFieldConfiguration(It.IsAny<SetConfigurationDataPreselectedElectronicProductServerMessage>())).Returns(5);
            _program.Frames.OnFrame<VMPreSelectedElectronicProductsCard>(FrameType.MultipleElectronicProductCard);
            _program.Views.OnShow<VMElectronicProductSelectionCard>(ViewType.ElectronicProductSelectionCard, _ => { });

            _program.Resolve<VMFElectronicProductList>().CmdShowPreSelectedElectronicProducts.Execute(null);
            await ProgramFixture.Until(() => _program.Context.AdminTool.ActiveFrame == FrameType.MultipleElectronicProductCard);
            var card = (VMPreSelectedElectronicProductsCard)((FakeWindow)_program.ClassFactory.Managers.MainFrameManager().GetFrame(FrameType.MultipleElectronicProductCard)).ViewModel;
            await card.Loading;
            card.CmdSelectCylinderElectronicProduct.Execute(null);
            var selection = (VMElectronicProductSelectionCard)_program.Views.Shown.Single(w => (ViewType)w.Type == ViewType.ElectronicProductSelectionCard).ViewModel;
            await selection.Loading;
            selection.SelectedItem = selection.ElectronicProducts.Data.Single();
            selection.CmdLaunchElectronicProductSelection.Execute(selection.CmdParamsLaunchElectronicProductSelection);
            await card.CmdSavePreSelectedElectronicProducts.ExecuteAsync(card.CmdParamsSavePreSelectedElectronicProducts);

            configuration.Verify(c => c.GetValidPreselectedElectronicProducts(It.Is<GetValidPreselectedElectronicProductsServerMessage>(m => m.AccessToken == JobSteps.Token
                && m.PreselectedElectronicProductType == PreselectedElectronicProductTypeSO.NormalCylinder)), Times.Once);
            configuration.Verify(c => c.SetPreselectedElectronicProductFieldConfiguration(It.Is<SetConfigurationDataPreselectedElectronicProductServerMessage>(m => m.AccessToken == JobSteps.Token
                && m.RecordVersion == 4 && m.IDFieldPreselectedElectronicProduct == (int)PreselectedElectronicProductTypeSO.NormalCylinder && m.OldIDElectronicProduct == 70
                && m.NewIDElectronicProduct == 71)), Times.Once);
        }

        /// <summary>
        /// The card of a stored product saves an option and a field of the motor driver the
        /// product uses, each through its group's operation, and takes each value saved as the
        /// one stored.
        /// </summary>
        [Fact]
        public async Task AProductsCardSavesAnOptionAndAFieldOfItsMotorDriverThroughTheirGroupsOperations()
        {
            var (list, products) = await ProductList(motorDriver: 1);
            products.Setup(p => p.SetElectronicProductOptionField(It.IsAny<SetElectronicProductOptionFieldServerMessage>())).Returns(7);
            products.Setup(p => p.SetElectronicProductMotorDriver1Field(It.IsAny<SetElectronicProductMotorDriver1FieldServerMessage>())).Returns(8);
            _program.Frames.OnFrame<VMASIC2ElectronicProductCard>(FrameType.ElectronicProductCard);

            list.CmdShowElectronicProductCard.Execute(list.CmdParamsShowElectronicProductCard);
            await ProgramFixture.Until(() => list.Frame != null);
            var card = (VMASIC2ElectronicProductCard)((FakeWindow)list.Frame).ViewModel;
            var shutdown = card.Fields.Single(f => f.Group == "Options" && f.Parameter.IDField == (int)ElectronicProductOptionField.ShutdownTimeout);
            shutdown.Parameter.NewValue = "300";
            shutdown.Save.Execute(shutdown.Parameter);
            var pulses = card.Fields.Single(f => f.Group == "Motor driver 1" && f.Parameter.IDField == 3);
            string storedPulses = (string)pulses.Parameter.OldValue;
            pulses.Parameter.NewValue = "5";
            pulses.Save.Execute(pulses.Parameter);

            products.Verify(p => p.SetElectronicProductOptionField(It.Is<SetElectronicProductOptionFieldServerMessage>(m => m.AccessToken == JobSteps.Token && m.IDElectronicProduct == 51
                && m.RecordVersion == 6 && m.IDField == 3 && m.OldValue == "0" && m.NewValue == "300")), Times.Once);
            products.Verify(p => p.SetElectronicProductMotorDriver1Field(It.Is<SetElectronicProductMotorDriver1FieldServerMessage>(m => m.AccessToken == JobSteps.Token && m.IDElectronicProduct == 51
                && m.RecordVersion == 7 && m.IDField == 3 && m.OldValue == storedPulses && m.NewValue == "5")), Times.Once);
            Assert.Equal(("300", "5", 8), ((string)shutdown.Parameter.OldValue, (string)pulses.Parameter.OldValue, card.ElectronicProduct.RecordVersion));
        }

        /// <summary>
        /// The list's export opens the options card for the product selected, whose option is
        /// sent with it and whose answer is written to the file chosen; the list's import sends
        /// that file and shows what the server did with it.
        /// </summary>
        [Fact]
        public async Task TheProductSelectedIsExportedWithTheOptionChosenToAFileWhichIsImportedAgainAndItsStatisticsShown()
        {
            var (list, products) = await ProductList();
            products.Setup(p => p.ExportElectronicProducts(It.IsAny<ExportElectronicProductsServerMessage>())).Returns(new MulticommandServerReply { Done = true, ResultCode = 0,
                Data = MulticommandDataSerializer.SerializeMulticommandData(typeof(byte[]), new byte[] { 9, 8 }) });
            products.Setup(p => p.ImportElectronicProducts(It.IsAny<ImportElectronicProductsWithOperationDataServerMessage>())).Returns(new MulticommandServerReply { Done = true, ResultCode = 0,
                Data = MulticommandDataSerializer.SerializeMulticommandData(typeof(ImportElectronicProductsStatisticsSO), new ImportElectronicProductsStatisticsSO(1, 2, 3)) });
            _program.Views.OnShow<VMExportElectronicProductsOptions>(ViewType.SelectOptionsExportElectronicProducts, _ => { });
            _program.Views.OnShow<VMImportElectronicProductsStatistics>(ViewType.ImportElectronicProductsStatistics, _ => { });
            string file = Path.GetTempFileName();
            var open = new Mock<IOpenDialog>();
            open.Setup(d => d.ShowDialog(It.IsAny<string>(), It.IsAny<string>())).Returns(file);
            _program.Register(open.Object);

            list.CmdSelectOptionsExportElectronicProduct.Execute(list.CmdParamsSelectOptionsExportElectronicProduct);
            var options = (VMExportElectronicProductsOptions)_program.Views.Shown.Single(w => (ViewType)w.Type == ViewType.SelectOptionsExportElectronicProducts).ViewModel;
            options.CmdParamsExportElectronicProduct.ExportOptions = ExportOptionsElectronicProductType.Selected;
            Assert.True(options.CmdExportElectronicProduct.CanExecute(options.CmdParamsExportElectronicProduct));
            // The command asks for the file on a WPF save dialog, which does not load here; the
            // export goes on with the file chosen as the command hands it on.
            await _program.ClassFactory.Managers.ActionManager().ElectronicProductActions.ExportElectronicProducts(file, options.CmdParamsExportElectronicProduct.ExportOptions,
                options.CmdParamsExportElectronicProduct.SelectedElectronicProduct);
            list.CmdImportElectronicProduct.Execute(list.CmdParamsImportElectronicProduct);
            await ProgramFixture.Until(() => _program.Views.Shown.Any(w => (ViewType)w.Type == ViewType.ImportElectronicProductsStatistics));
            File.Delete(file);

            products.Verify(p => p.ExportElectronicProducts(It.Is<ExportElectronicProductsServerMessage>(m => m.AccessToken == JobSteps.Token && m.IDElectronicProduct == 51
                && m.ExportOptions == ExportOptionsElectronicProductSOType.Selected)), Times.Once);
            products.Verify(p => p.ImportElectronicProducts(It.Is<ImportElectronicProductsWithOperationDataServerMessage>(m => m.AccessToken == JobSteps.Token
                && m.FileData.SequenceEqual(new byte[] { 9, 8 }) && !m.OverwriteExisting)), Times.Once);
            var statistics = ((VMImportElectronicProductsStatistics)_program.Views.Shown.Single(w => (ViewType)w.Type == ViewType.ImportElectronicProductsStatistics).ViewModel).Statistics;
            Assert.Equal((1, 2, 3), (statistics.News, statistics.Updated, statistics.Ignored));
        }
    }
}
