using System;
using Interfaces.Services.Functionality;

namespace DataModel.Installation
{
	/// <summary>
	/// The rights record of an installation, as the server hands it and takes it when an
	/// installation is created.
	/// </summary>
	public class InstallationRights : IInstallationRights
	{
		public Boolean ShowSystemListToLocksmiths { get; set; }
		public Boolean AllowOpeningSystemWithIDCard { get; set; }
		public Boolean UseCYMENEXGenerator { get; set; }
		public Boolean UseIDCardToExtractCYMENEX { get; set; }
		public Boolean ForceToSwipeCard { get; set; }
		public Int32 BrandingCode { get; set; }
		public Boolean UsePINCodesForIDCards { get; set; }
		public Boolean CanReplaceElements { get; set; }
		public Int32 MaxNumOfCLIQGoCylinders { get; set; }
		public Boolean AllowDuplicateMarkings { get; set; }
		public Boolean IsCustomerEmailMandatory { get; set; }
		public Boolean IsCustomerMobilePhoneMandatory { get; set; }
		public Boolean IsCustomerAddress1Mandatory { get; set; }
		public Boolean IsCustomerAddress2Mandatory { get; set; }
		public Boolean IsCustomerCityMandatory { get; set; }
		public Boolean IsCustomerCountryMandatory { get; set; }
		public Boolean IsCustomerStateMandatory { get; set; }
		public Boolean IsCustomerZipCodeMandatory { get; set; }
		public Boolean IsCustomerNumberMandatory { get; set; }
		public Boolean SearchCustomer { get; set; }
		public Boolean CanCreateCLIQGoSystems { get; set; }
		public Boolean CanCreateStandardCLIQSystems { get; set; }
		public Boolean CanCreateSystems { get; set; }
		public Boolean CanCreateECLIQCylinders { get; set; }
		public Boolean CanCreateMechanicalCodesCylinders { get; set; }
		public Boolean AllowFullAccessForExtensions { get; set; }
		public Boolean CanCreateSystemsKeybank { get; set; }
		public Boolean CanImportMoxFiles { get; set; }
		public Boolean CanImportBakFiles { get; set; }
		public Int32 RecordVersion { get; set; }
		public Boolean GetCliqElementDebugInformation { get; set; }
	}
}
