using System.Runtime.Serialization;

namespace OnlineSOs.Entities
{
    /// <summary>
    /// The rights an installation grants to its users; one flag or value a right.
    /// </summary>
    [DataContract]
    public class InstallationRightsSO
    {
        [DataMember]
        public bool ShowSystemListToLocksmiths { get; set; }

        [DataMember]
        public bool AllowOpeningSystemWithIDCard { get; set; }

        [DataMember]
        public bool UseCYMENEXGenerator { get; set; }

        [DataMember]
        public bool UseIDCardToExtractCYMENEX { get; set; }

        [DataMember]
        public bool ForceToSwipeCard { get; set; }

        [DataMember]
        public int BrandingCode { get; set; }

        [DataMember]
        public bool UsePINCodesForIDCards { get; set; }

        [DataMember]
        public bool CanReplaceElements { get; set; }

        [DataMember]
        public int MaxNumOfCLIQGoCylinders { get; set; }

        [DataMember]
        public bool AllowDuplicateMarkings { get; set; }

        [DataMember]
        public bool IsCustomerEmailMandatory { get; set; }

        [DataMember]
        public bool IsCustomerMobilePhoneMandatory { get; set; }

        [DataMember]
        public bool IsCustomerAddress1Mandatory { get; set; }

        [DataMember]
        public bool IsCustomerAddress2Mandatory { get; set; }

        [DataMember]
        public bool IsCustomerCityMandatory { get; set; }

        [DataMember]
        public bool IsCustomerCountryMandatory { get; set; }

        [DataMember]
        public bool IsCustomerStateMandatory { get; set; }

        [DataMember]
        public bool IsCustomerZipCodeMandatory { get; set; }

        [DataMember]
        public bool IsCustomerNumberMandatory { get; set; }

        [DataMember]
        public bool SearchCustomers { get; set; }

        [DataMember]
        public bool CanCreateCLIQGoSystems { get; set; }

        [DataMember]
        public bool CanCreateStandardCLIQSystems { get; set; }

        [DataMember]
        public bool CanCreateSystems { get; set; }

        [DataMember]
        public bool CanCreateECLIQCylinders { get; set; }

        [DataMember]
        public bool CanCreateMechanicalCodesCylinders { get; set; }

        [DataMember]
        public bool AllowFullAccessForExtensions { get; set; }

        [DataMember]
        public bool CanCreateSystemsKeybank { get; set; }

        [DataMember]
        public bool CanImportMoxFiles { get; set; }

        [DataMember]
        public bool CanImportBakFiles { get; set; }

        [DataMember]
        public bool GetCliqElementDebugInformation { get; set; }

        [DataMember]
        public int RecordVersion { get; set; }
    }
}
