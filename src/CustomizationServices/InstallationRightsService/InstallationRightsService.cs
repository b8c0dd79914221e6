using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Interfaces.ClassFactory;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.DataContainers.Specifics;
using Interfaces.Entities.AdminTool;
using Interfaces.Entities.Misc.UserControls;
using Interfaces.Services.Functionality;
using Interfaces.Services.Functionality.SubParts;
using Types;
using Types.Entities.Misc;
using Types.General;
using UIModel.Misc.UserControls;

namespace CustomizationServices.InstallationRightsService
{
    /// <summary>
    /// The rights of the current installation, read from the customization data container and
    /// grouped into parts; until they are loaded every right is off.
    /// </summary>
    public class InstallationRightsService : IInstallationRightsService
    {
        private readonly IClassFactory _classFactory;
        private readonly InstallationRightsParts _parts = new InstallationRightsParts();

        public InstallationRightsService(IClassFactory classFactory)
        {
            _classFactory = classFactory;
        }

        private IInstallationRightsEntityContainer Container =>
            _classFactory.Managers.DataManager().GetDataContainer<ICustomizationDataContainer>().GetEntityContainer<IInstallationRightsEntityContainer>();

        public Boolean IsDataLoaded { get; private set; }
        public Int32 RecordVersion { get; set; }
        public IInstallationRightsServicePartGeneral General => _parts;
        public IInstallationRightsServicePartImportFileFormats ImportFileFormats => _parts;
        public IInstallationRightsServicePartSystem System => _parts;
        public IInstallationRightsServicePartCustomer Customer => _parts;

        public Task LoadInstallationRightsAsync(Int32 idInstallation) =>
            Task.Run(() => LoadInstallationRights(idInstallation, true));

        public void LoadInstallationRights(Int32 idInstallation, Boolean forceToLoad = false)
        {
            if (forceToLoad || !IsDataLoaded)
            {
                LoadInstallationRights(GetInstallationRightsByID(idInstallation));
            }
        }

        public void LoadInstallationRights(IInstallationRights data)
        {
            _parts.ShowSystemListToLocksmiths = data.ShowSystemListToLocksmiths;
            _parts.AllowOpeningSystemWithIDCard = data.AllowOpeningSystemWithIDCard;
            _parts.UseCYMENEXGenerator = data.UseCYMENEXGenerator;
            _parts.UseIDCardToExtractCYMENEX = data.UseIDCardToExtractCYMENEX;
            _parts.BrandingCode = data.BrandingCode;
            _parts.UsePINCodesForIDCards = data.UsePINCodesForIDCards;
            _parts.ForceToSwipeCard = data.ForceToSwipeCard;
            _parts.CanImportMoxFiles = data.CanImportMoxFiles;
            _parts.CanImportBakFiles = data.CanImportBakFiles;
            _parts.CanReplaceElements = data.CanReplaceElements;
            _parts.MaxNumberOfCLIQGoCylinders = data.MaxNumOfCLIQGoCylinders;
            _parts.CanCreateCLIQGoSystems = data.CanCreateCLIQGoSystems;
            _parts.CanCreateStandardCLIQSystems = data.CanCreateStandardCLIQSystems;
            _parts.AllowDuplicatesMarking = data.AllowDuplicateMarkings;
            _parts.CanCreateECLIQCylinders = data.CanCreateECLIQCylinders;
            _parts.CanCreateMechanicalCodesCylinders = data.CanCreateMechanicalCodesCylinders;
            _parts.CanCreateSystemsKeybank = data.CanCreateSystemsKeybank;
            _parts.CanCreateSystems = data.CanCreateSystems;
            _parts.AllowFullAccessForExtensions = data.AllowFullAccessForExtensions;
            _parts.IsCustomerNumberMandatory = data.IsCustomerNumberMandatory;
            _parts.IsEmailMandatory = data.IsCustomerEmailMandatory;
            _parts.IsMobilePhoneMandatory = data.IsCustomerMobilePhoneMandatory;
            _parts.IsAddress1Mandatory = data.IsCustomerAddress1Mandatory;
            _parts.IsAddress2Mandatory = data.IsCustomerAddress2Mandatory;
            _parts.IsCityMandatory = data.IsCustomerCityMandatory;
            _parts.IsCountryMandatory = data.IsCustomerCountryMandatory;
            _parts.IsStateMandatory = data.IsCustomerStateMandatory;
            _parts.IsZipCodeMandatory = data.IsCustomerZipCodeMandatory;
            RecordVersion = data.RecordVersion;
            IsDataLoaded = true;
        }

        public IInstallationRights GetInstallationRightsByID(Int32 idInstallation) =>
            Container.GetInstallationRightsByID(idInstallation);

        public Task<IInstallationRights> SetInstallationRightFieldAsync(Int32 idInstallation, Int32 recordVersion, Object oldValue, Object newValue, InstallationRightId rightId) =>
            Container.SetInstallationRightFieldAsync(idInstallation, recordVersion, oldValue, newValue, rightId);

        /// <summary>
        /// One item a right that the set-right operation takes, each edited in the control its
        /// value needs: the branding code and the beep setting are text, every other right is on
        /// or off. No right is told apart by program type.
        /// </summary>
        public ObservableCollection<IInstallationRightsItem> GetInstallationRightsForProgramType(InstallationType installationType) =>
            new ObservableCollection<IInstallationRightsItem>(((InstallationRightId[])Enum.GetValues(typeof(InstallationRightId))).Select(NewItem));

        private static IInstallationRightsItem NewItem(InstallationRightId id)
        {
            bool asText = id == InstallationRightId.BrandingCode || id == InstallationRightId.PlayBeepSuccessfulReadCredential;
            return new InstallationRightsItem
            {
                InstallationRightId = id,
                Name = id.ToString(),
                UserControlType = asText ? UserControlType.TextBox : UserControlType.CheckBox,
                UserControl = asText ? (IUserControl)new TextBoxUserControl { ID = (int)id } : new CheckBoxUserControl { ID = (int)id, Text = id.ToString() }
            };
        }

        /// <summary>
        /// Of the rights in the list, the record holds the branding code; the others start off.
        /// </summary>
        public ObservableCollection<IInstallationRightsItem> PrepareInstallationRightsValues(InstallationType installationType, IInstallationRights data)
        {
            ObservableCollection<IInstallationRightsItem> items = GetInstallationRightsForProgramType(installationType);
            RefreshInstallationRighFieldValue(items, InstallationRightId.BrandingCode, data.BrandingCode);
            return items;
        }

        /// <summary>
        /// A new installation is created with the branding code alone of the rights in the list,
        /// so the new card offers only that one.
        /// </summary>
        public ObservableCollection<IInstallationRightsItem> PrepareDefaultInstallationRightsValues(InstallationType installationType) =>
            new ObservableCollection<IInstallationRightsItem>(PrepareInstallationRightsValues(installationType, _classFactory.Services.Customization.GenerateInstallationRights())
                .Where(item => item.InstallationRightId == InstallationRightId.BrandingCode));

        public void RefreshInstallationRighFieldValue(ObservableCollection<IInstallationRightsItem> data, InstallationRightId idRight, Object value)
        {
            IUserControl control = data.First(item => item.InstallationRightId == idRight).UserControl;
            if (control is ICheckBoxUserControl checkBox)
            {
                checkBox.IsChecked = (Boolean)value;
            }
            else
            {
                ((ITextBoxUserControl)control).Text = value?.ToString();
            }
        }

        public IInstallationRights ConvertToInstallationRightsValue(InstallationType installationType, ObservableCollection<IInstallationRightsItem> installationRights)
        {
            IInstallationRights rights = _classFactory.Services.Customization.GenerateInstallationRights();
            rights.BrandingCode = Int32.Parse(((ITextBoxUserControl)installationRights.First(item => item.InstallationRightId == InstallationRightId.BrandingCode).UserControl).Text);
            return rights;
        }

        private class InstallationRightsParts : IInstallationRightsServicePartGeneral, IInstallationRightsServicePartImportFileFormats,
            IInstallationRightsServicePartSystem, IInstallationRightsServicePartCustomer
        {
            public Boolean ShowSystemListToLocksmiths { get; set; }
            public Boolean AllowOpeningSystemWithIDCard { get; set; }
            public Boolean UseCYMENEXGenerator { get; set; }
            public Boolean UseIDCardToExtractCYMENEX { get; set; }
            public Int32 BrandingCode { get; set; }
            public Boolean UsePINCodesForIDCards { get; set; }
            public Boolean ForceToSwipeCard { get; set; }
            public Boolean CanImportMoxFiles { get; set; }
            public Boolean CanImportBakFiles { get; set; }
            public Boolean CanReplaceElements { get; set; }
            public Int32 MaxNumberOfCLIQGoCylinders { get; set; }
            public Boolean CanCreateCLIQGoSystems { get; set; }
            public Boolean CanCreateStandardCLIQSystems { get; set; }
            public Boolean AllowDuplicatesMarking { get; set; }
            public Boolean CanCreateECLIQCylinders { get; set; }
            public Boolean CanCreateMechanicalCodesCylinders { get; set; }
            public Boolean CanCreateSystemsKeybank { get; set; }
            public Boolean CanCreateSystems { get; set; }
            public Boolean AllowFullAccessForExtensions { get; set; }
            public Boolean IsCustomerNumberMandatory { get; set; }
            public Boolean IsEmailMandatory { get; set; }
            public Boolean IsMobilePhoneMandatory { get; set; }
            public Boolean IsAddress1Mandatory { get; set; }
            public Boolean IsAddress2Mandatory { get; set; }
            public Boolean IsCityMandatory { get; set; }
            public Boolean IsCountryMandatory { get; set; }
            public Boolean IsStateMandatory { get; set; }
            public Boolean IsZipCodeMandatory { get; set; }
        }
    }
}
