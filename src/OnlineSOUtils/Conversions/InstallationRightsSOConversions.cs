/*
 * Copies an installation's permission and configuration settings between the IInstallationRights
 * model and the InstallationRightsSO service object. Inbound conversion fills an object the caller
 * supplies and returns nothing. Outbound conversion builds a new service object. Every property is
 * copied as it is, except BrandingCode, which goes through the BrandingCodesSOConversions.Convert
 * overload that matches the source type in each direction. The two methods must list the same
 * properties, so adding a right means editing both, including the pair whose names differ
 * (SearchCustomers on the service object, SearchCustomer on the model).
 */
using Interfaces.Services.Functionality;
using OnlineSOs.Entities;

namespace OnlineSOUtils.Conversions
{
    public static class InstallationRightsSOConversions
    {
        /// <summary>
        /// Writes into the given installationRights in place. Any property of that object not
        /// assigned below keeps its previous value, and a null argument on either side throws on
        /// the first line.
        /// </summary>
        public static void InstallationRightsSOToInstallationRights(InstallationRightsSO installationRightsSO, IInstallationRights installationRights)
        {
            installationRights.ShowSystemListToLocksmiths = installationRightsSO.ShowSystemListToLocksmiths;
            installationRights.AllowOpeningSystemWithIDCard = installationRightsSO.AllowOpeningSystemWithIDCard;
            installationRights.UseCYMENEXGenerator = installationRightsSO.UseCYMENEXGenerator;
            installationRights.UseIDCardToExtractCYMENEX = installationRightsSO.UseIDCardToExtractCYMENEX;
            // The overload of Convert is picked by the argument's type. This one takes the
            // service-object branding code and yields the model one, and the reverse call appears
            // in InstallationRightsToInstallationRightsSO.
            installationRights.BrandingCode = BrandingCodesSOConversions.Convert(installationRightsSO.BrandingCode);
            installationRights.UsePINCodesForIDCards = installationRightsSO.UsePINCodesForIDCards;
            installationRights.CanReplaceElements = installationRightsSO.CanReplaceElements;
            // The limit is copied without any range check, so whatever the service sends,
            // including zero or a negative number, reaches the model.
            installationRights.MaxNumOfCLIQGoCylinders = installationRightsSO.MaxNumOfCLIQGoCylinders;
            installationRights.AllowDuplicateMarkings = installationRightsSO.AllowDuplicateMarkings;
            installationRights.IsCustomerEmailMandatory = installationRightsSO.IsCustomerEmailMandatory;
            installationRights.IsCustomerMobilePhoneMandatory = installationRightsSO.IsCustomerMobilePhoneMandatory;
            installationRights.IsCustomerAddress1Mandatory = installationRightsSO.IsCustomerAddress1Mandatory;
            installationRights.IsCustomerAddress2Mandatory = installationRightsSO.IsCustomerAddress2Mandatory;
            installationRights.IsCustomerCityMandatory = installationRightsSO.IsCustomerCityMandatory;
            installationRights.IsCustomerCountryMandatory = installationRightsSO.IsCustomerCountryMandatory;
            installationRights.IsCustomerStateMandatory = installationRightsSO.IsCustomerStateMandatory;
            installationRights.IsCustomerZipCodeMandatory = installationRightsSO.IsCustomerZipCodeMandatory;
            installationRights.IsCustomerNumberMandatory = installationRightsSO.IsCustomerNumberMandatory;
            installationRights.CanCreateCLIQGoSystems = installationRightsSO.CanCreateCLIQGoSystems;
            installationRights.CanCreateStandardCLIQSystems = installationRightsSO.CanCreateStandardCLIQSystems;
            installationRights.CanCreateECLIQCylinders = installationRightsSO.CanCreateECLIQCylinders;
            installationRights.CanCreateMechanicalCodesCylinders = installationRightsSO.CanCreateMechanicalCodesCylinders;
            installationRights.CanCreateSystems = installationRightsSO.CanCreateSystems;
            installationRights.ForceToSwipeCard = installationRightsSO.ForceToSwipeCard;
            installationRights.CanCreateSystemsKeybank = installationRightsSO.CanCreateSystemsKeybank;
            installationRights.CanImportMoxFiles = installationRightsSO.CanImportMoxFiles;
            installationRights.CanImportBakFiles = installationRightsSO.CanImportBakFiles;
            installationRights.AllowFullAccessForExtensions = installationRightsSO.AllowFullAccessForExtensions;
            // The plural service-object property feeds the singular model property; the reverse
            // method maps it back the other way.
            installationRights.SearchCustomer = installationRightsSO.SearchCustomers;
            // RecordVersion is carried across in both directions so that a later save can send
            // back the version that was read.
            installationRights.RecordVersion = installationRightsSO.RecordVersion;
            installationRights.GetCliqElementDebugInformation = installationRightsSO.GetCliqElementDebugInformation;
        }

        /// <summary>
        /// Produces a new InstallationRightsSO each time and never modifies the model. Initializer
        /// order has no effect here, since each property is set independently from
        /// installationRights.
        /// </summary>
        public static InstallationRightsSO InstallationRightsToInstallationRightsSO(IInstallationRights installationRights)
        {
            return new InstallationRightsSO
            {
                ShowSystemListToLocksmiths = installationRights.ShowSystemListToLocksmiths,
                AllowOpeningSystemWithIDCard = installationRights.AllowOpeningSystemWithIDCard,
                UseCYMENEXGenerator = installationRights.UseCYMENEXGenerator,
                UseIDCardToExtractCYMENEX = installationRights.UseIDCardToExtractCYMENEX,
                BrandingCode = BrandingCodesSOConversions.Convert(installationRights.BrandingCode),
                UsePINCodesForIDCards = installationRights.UsePINCodesForIDCards,
                CanReplaceElements = installationRights.CanReplaceElements,
                MaxNumOfCLIQGoCylinders = installationRights.MaxNumOfCLIQGoCylinders,
                AllowDuplicateMarkings = installationRights.AllowDuplicateMarkings,
                IsCustomerEmailMandatory = installationRights.IsCustomerEmailMandatory,
                IsCustomerMobilePhoneMandatory = installationRights.IsCustomerMobilePhoneMandatory,
                IsCustomerAddress1Mandatory = installationRights.IsCustomerAddress1Mandatory,
                IsCustomerAddress2Mandatory = installationRights.IsCustomerAddress2Mandatory,
                IsCustomerCityMandatory = installationRights.IsCustomerCityMandatory,
                IsCustomerCountryMandatory = installationRights.IsCustomerCountryMandatory,
                IsCustomerStateMandatory = installationRights.IsCustomerStateMandatory,
                IsCustomerZipCodeMandatory = installationRights.IsCustomerZipCodeMandatory,
                IsCustomerNumberMandatory = installationRights.IsCustomerNumberMandatory,
                CanCreateCLIQGoSystems = installationRights.CanCreateCLIQGoSystems,
                CanCreateStandardCLIQSystems = installationRights.CanCreateStandardCLIQSystems,
                CanCreateECLIQCylinders = installationRights.CanCreateECLIQCylinders,
                CanCreateMechanicalCodesCylinders = installationRights.CanCreateMechanicalCodesCylinders,
                CanCreateSystems = installationRights.CanCreateSystems,
                ForceToSwipeCard = installationRights.ForceToSwipeCard,
                CanCreateSystemsKeybank = installationRights.CanCreateSystemsKeybank,
                CanImportMoxFiles = installationRights.CanImportMoxFiles,
                CanImportBakFiles = installationRights.CanImportBakFiles,
                AllowFullAccessForExtensions = installationRights.AllowFullAccessForExtensions,
                RecordVersion = installationRights.RecordVersion,
                SearchCustomers = installationRights.SearchCustomer,
                GetCliqElementDebugInformation = installationRights.GetCliqElementDebugInformation,
            };
        }
    }
}
