/*
 * Holds every right of one installation as a flat set of properties: general options,
 * system-creation permissions, mandatory customer fields, importable file formats, a cylinder cap
 * and a branding code. IInstallationRightsService exposes most of the same values split into
 * General, System, Customer and ImportFileFormats parts. The debug-information flag has no
 * counterpart in those parts.
 */
using System;

namespace Interfaces.Services.Functionality
{
    public interface IInstallationRights
    {
        Boolean ShowSystemListToLocksmiths { get; set; }
        Boolean AllowOpeningSystemWithIDCard { get; set; }
        Boolean UseCYMENEXGenerator { get; set; }
        Boolean UseIDCardToExtractCYMENEX { get; set; }
        Boolean ForceToSwipeCard { get; set; }
        Int32 BrandingCode { get; set; }
        Boolean UsePINCodesForIDCards { get; set; }
        Boolean CanReplaceElements { get; set; }
        /// <summary>
        /// This is an integer cap, unlike the flags around it, and its counterpart in the system
        /// part uses the spelling MaxNumber rather than MaxNum.
        /// </summary>
        Int32 MaxNumOfCLIQGoCylinders { get; set; }
        Boolean AllowDuplicateMarkings { get; set; }
        Boolean IsCustomerEmailMandatory { get; set; }
        Boolean IsCustomerMobilePhoneMandatory { get; set; }
        Boolean IsCustomerAddress1Mandatory { get; set; }
        Boolean IsCustomerAddress2Mandatory { get; set; }
        Boolean IsCustomerCityMandatory { get; set; }
        Boolean IsCustomerCountryMandatory { get; set; }
        Boolean IsCustomerStateMandatory { get; set; }
        Boolean IsCustomerZipCodeMandatory { get; set; }
        /// <summary>
        /// In the service's parts this flag belongs to the system part, not the customer part.
        /// </summary>
        Boolean IsCustomerNumberMandatory { get; set; }
        Boolean SearchCustomer { get; set; }
        Boolean CanCreateCLIQGoSystems { get; set; }
        Boolean CanCreateStandardCLIQSystems { get; set; }
        Boolean CanCreateSystems { get; set; }
        Boolean CanCreateECLIQCylinders { get; set; }
        Boolean CanCreateMechanicalCodesCylinders { get; set; }
        Boolean AllowFullAccessForExtensions { get; set; }
        Boolean CanCreateSystemsKeybank { get; set; }
        Boolean CanImportMoxFiles { get; set; }
        Boolean CanImportBakFiles { get; set; }

        /// <summary>
        /// The record version travels with the rights when they are edited through the service.
        /// </summary>
        Int32 RecordVersion { get; set; }
        Boolean GetCliqElementDebugInformation { get; set; }
    }
}
