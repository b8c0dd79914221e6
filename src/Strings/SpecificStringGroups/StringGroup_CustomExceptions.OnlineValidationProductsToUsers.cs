#region Namespaces
using System.ComponentModel;
using System.Runtime.CompilerServices;



#endregion

namespace Strings.SpecificStringGroups
{
    public partial class StringGroup_CustomExceptions : StringGroupBase
    {
        /// <summary>
        /// The delay between attempts is not valid.
        /// Property identifier: OnlineException_OnlineValidationElectronicProductsDelayBetweenTriesNotValidException
        /// </summary>
        [DefaultValue("The delay between attempts is not valid")]
        public string OnlineException_OnlineValidationElectronicProductsDelayBetweenTriesNotValidException
        {
            // The DefaultValue attribute does not assign the field by itself. The getter returns
            // whatever the field holds, which is null until something stores a text.
            get { return _onlineException_OnlineValidationElectronicProductsDelayBetweenTriesNotValidException; }
            // The field is assigned before Changed() runs, so anything reacting to the notice
            // reads the new text. There is no equality check, so assigning the same text again
            // still raises a notice.
            set { _onlineException_OnlineValidationElectronicProductsDelayBetweenTriesNotValidException = value; Changed(); }
        }
        /// <summary>
        /// The number of attempts is not valid.
        /// Property identifier: OnlineException_OnlineValidationElectronicProductsNumberOfTriesNotValidException
        /// </summary>
        [DefaultValue("The number of attempts is not valid")]
        public string OnlineException_OnlineValidationElectronicProductsNumberOfTriesNotValidException
        {
            get { return _onlineException_OnlineValidationElectronicProductsNumberOfTriesNotValidException; }
            // Null and empty texts are stored as given, because the setter does no validation
            // before raising the notice.
            set { _onlineException_OnlineValidationElectronicProductsNumberOfTriesNotValidException = value; Changed(); }
        }
        /// <summary>
        /// The delay between pulses is not valid.
        /// Property identifier: OnlineException_OnlineValidationElectronicProductsDelayBetweenPulsesNotValidException
        /// </summary>
        [DefaultValue("The delay between pulses is not valid")]
        public string OnlineException_OnlineValidationElectronicProductsDelayBetweenPulsesNotValidException
        {
            get { return _onlineException_OnlineValidationElectronicProductsDelayBetweenPulsesNotValidException; }
            // Each property keeps its own backing field, so replacing this text leaves every other
            // message unchanged.
            set { _onlineException_OnlineValidationElectronicProductsDelayBetweenPulsesNotValidException = value; Changed(); }
        }
        /// <summary>
        /// The pulse length is not valid.
        /// Property identifier: OnlineException_OnlineValidationElectronicProductsPulseLengthNotValidException
        /// </summary>
        [DefaultValue("The pulse length is not valid")]
        public string OnlineException_OnlineValidationElectronicProductsPulseLengthNotValidException
        {
            get { return _onlineException_OnlineValidationElectronicProductsPulseLengthNotValidException; }
            set { _onlineException_OnlineValidationElectronicProductsPulseLengthNotValidException = value; Changed(); }
        }
        /// <summary>
        /// The number of pulses is not valid.
        /// Property identifier: OnlineException_OnlineValidationElectronicProductsNumberOfPulsesNotValidException
        /// </summary>
        [DefaultValue("The number of pulses is not valid")]
        public string OnlineException_OnlineValidationElectronicProductsNumberOfPulsesNotValidException
        {
            get { return _onlineException_OnlineValidationElectronicProductsNumberOfPulsesNotValidException; }
            set { _onlineException_OnlineValidationElectronicProductsNumberOfPulsesNotValidException = value; Changed(); }
        }
        /// <summary>
        /// The motor hard try is not valid.
        /// Property identifier: OnlineException_OnlineValidationElectronicProductsMotorHardTryNotValidException
        /// </summary>
        [DefaultValue("The motor hard try is not valid")]
        public string OnlineException_OnlineValidationElectronicProductsMotorHardTryNotValidException
        {
            get { return _onlineException_OnlineValidationElectronicProductsMotorHardTryNotValidException; }
            set { _onlineException_OnlineValidationElectronicProductsMotorHardTryNotValidException = value; Changed(); }
        }
        /// <summary>
        /// The motor direction is not valid.
        /// Property identifier: OnlineException_OnlineValidationElectronicProductsMotorDirectionNotValidException
        /// </summary>
        [DefaultValue("The motor direction is not valid")]
        public string OnlineException_OnlineValidationElectronicProductsMotorDirectionNotValidException
        {
            get { return _onlineException_OnlineValidationElectronicProductsMotorDirectionNotValidException; }
            set { _onlineException_OnlineValidationElectronicProductsMotorDirectionNotValidException = value; Changed(); }
        }
        /// <summary>
        /// The motor driver is not correct.
        /// Property identifier: OnlineException_OnlineValidationElectronicProductsMotorDriverIsNotCorrectException
        /// </summary>
        [DefaultValue("The motor driver is not correct")]
        public string OnlineException_OnlineValidationElectronicProductsMotorDriverIsNotCorrectException
        {
            get { return _onlineException_OnlineValidationElectronicProductsMotorDriverIsNotCorrectException; }
            set { _onlineException_OnlineValidationElectronicProductsMotorDriverIsNotCorrectException = value; Changed(); }
        }
        /// <summary>
        /// The downloader type is not valid
        /// Property identifier: OnlineException_ElectronicProductsDownloaderTypeNotValidException
        /// </summary>
        [DefaultValue("The downloader type is not valid")]
        public string OnlineException_ElectronicProductsDownloaderTypeNotValidException
        {
            get { return _onlineException_ElectronicProductsDownloaderTypeNotValidException; }
            // This entry and the firmware entries below omit the "OnlineValidation" segment that
            // most other identifiers carry. They are still ordinary members of this group.
            set { _onlineException_ElectronicProductsDownloaderTypeNotValidException = value; Changed(); }
        }
        /// <summary>
        /// An error occurred because there is no downloader assigned.
        /// Property identifier: OnlineException_ElectronicProductsDownloaderNotAssignedException
        /// </summary>
        [DefaultValue("An error occurred because there is no downloader assigned")]
        public string OnlineException_ElectronicProductsDownloaderNotAssignedException
        {
            get { return _onlineException_ElectronicProductsDownloaderNotAssignedException; }
            set { _onlineException_ElectronicProductsDownloaderNotAssignedException = value; Changed(); }
        }
        /// <summary>
        /// The assigned firmware type is not valid
        /// Property identifier: OnlineException_ElectronicProductsFirmwareTypeAssignedNotValidException
        /// </summary>
        [DefaultValue("The assigned firmware type is not valid")]
        public string OnlineException_ElectronicProductsFirmwareTypeAssignedNotValidException
        {
            get { return _onlineException_ElectronicProductsFirmwareTypeAssignedNotValidException; }
            set { _onlineException_ElectronicProductsFirmwareTypeAssignedNotValidException = value; Changed(); }
        }
        /// <summary>
        /// An error occurred because there is no firmware assigned.
        /// Property identifier: OnlineException_ElectronicProductsFirmwareNotAssignedException
        /// </summary>
        [DefaultValue("An error occurred because there is no firmware assigned")]
        public string OnlineException_ElectronicProductsFirmwareNotAssignedException
        {
            get { return _onlineException_ElectronicProductsFirmwareNotAssignedException; }
            set { _onlineException_ElectronicProductsFirmwareNotAssignedException = value; Changed(); }
        }
        /// <summary>
        /// The 'bad indication delay' is not valid.
        /// Property identifier: OnlineException_OnlineValidationElectronicProductsKeyBadIndicationDelayNotValidException
        /// </summary>
        [DefaultValue("The 'bad indication delay' is not valid")]
        public string OnlineException_OnlineValidationElectronicProductsKeyBadIndicationDelayNotValidException
        {
            get { return _onlineException_OnlineValidationElectronicProductsKeyBadIndicationDelayNotValidException; }
            set { _onlineException_OnlineValidationElectronicProductsKeyBadIndicationDelayNotValidException = value; Changed(); }
        }
        /// <summary>
        /// The 'good indication delay' is not valid.
        /// Property identifier: OnlineException_OnlineValidationElectronicProductsKeyGoodIndicationDelayNotValidException
        /// </summary>
        [DefaultValue("The 'good indication delay' is not valid")]
        public string OnlineException_OnlineValidationElectronicProductsKeyGoodIndicationDelayNotValidException
        {
            get { return _onlineException_OnlineValidationElectronicProductsKeyGoodIndicationDelayNotValidException; }
            set { _onlineException_OnlineValidationElectronicProductsKeyGoodIndicationDelayNotValidException = value; Changed(); }
        }
        /// <summary>
        /// The key hard try is not valid.
        /// Property identifier: OnlineException_OnlineValidationElectronicProductsKeyHardTryNotValidException
        /// </summary>
        [DefaultValue("The key hard try is not valid")]
        public string OnlineException_OnlineValidationElectronicProductsKeyHardTryNotValidException
        {
            get { return _onlineException_OnlineValidationElectronicProductsKeyHardTryNotValidException; }
            set { _onlineException_OnlineValidationElectronicProductsKeyHardTryNotValidException = value; Changed(); }
        }
        /// <summary>
        /// The feature is not available for this type of electronic product.
        /// Property identifier: OnlineException_OnlineValidationElectronicProductsFeatureNotAvailableForThisElectronicProductTypeException
        /// </summary>
        [DefaultValue("The feature is not available for this type of electronic product")]
        public string OnlineException_OnlineValidationElectronicProductsFeatureNotAvailableForThisElectronicProductTypeException
        {
            get { return _onlineException_OnlineValidationElectronicProductsFeatureNotAvailableForThisElectronicProductTypeException; }
            // This message reports a feature that the product type does not support, not a value
            // out of range.
            set { _onlineException_OnlineValidationElectronicProductsFeatureNotAvailableForThisElectronicProductTypeException = value; Changed(); }
        }
        /// <summary>
        /// The delay lock time is not valid.
        /// Property identifier: OnlineException_OnlineValidationElectronicProductsDelayLockTimeNotValidException
        /// </summary>
        [DefaultValue("The delay lock time is not valid")]
        public string OnlineException_OnlineValidationElectronicProductsDelayLockTimeNotValidException
        {
            get { return _onlineException_OnlineValidationElectronicProductsDelayLockTimeNotValidException; }
            set { _onlineException_OnlineValidationElectronicProductsDelayLockTimeNotValidException = value; Changed(); }
        }
        /// <summary>
        /// The number of time windows is not valid.
        /// Property identifier: OnlineException_OnlineValidationElectronicProductsNumberOfTimeWindowsNotValidException
        /// </summary>
        [DefaultValue("The number of time windows is not valid")]
        public string OnlineException_OnlineValidationElectronicProductsNumberOfTimeWindowsNotValidException
        {
            get { return _onlineException_OnlineValidationElectronicProductsNumberOfTimeWindowsNotValidException; }
            set { _onlineException_OnlineValidationElectronicProductsNumberOfTimeWindowsNotValidException = value; Changed(); }
        }
        /// <summary>
        /// The audit repeat time is not valid.
        /// Property identifier: OnlineException_OnlineValidationElectronicProductsAuditRepeatTimeNotValidException
        /// </summary>
        [DefaultValue("The audit repeat time is not valid")]
        public string OnlineException_OnlineValidationElectronicProductsAuditRepeatTimeNotValidException
        {
            get { return _onlineException_OnlineValidationElectronicProductsAuditRepeatTimeNotValidException; }
            set { _onlineException_OnlineValidationElectronicProductsAuditRepeatTimeNotValidException = value; Changed(); }
        }
        /// <summary>
        /// The shutdown timeout is not valid.
        /// Property identifier: OnlineException_OnlineValidationElectronicProductsShutdownTimeoutNotValidException
        /// </summary>
        [DefaultValue("The shutdown timeout is not valid")]
        public string OnlineException_OnlineValidationElectronicProductsShutdownTimeoutNotValidException
        {
            get { return _onlineException_OnlineValidationElectronicProductsShutdownTimeoutNotValidException; }
            set { _onlineException_OnlineValidationElectronicProductsShutdownTimeoutNotValidException = value; Changed(); }
        }
        /// <summary>
        /// The battery status is not valid.
        /// Property identifier: OnlineException_OnlineValidationElectronicProductsBatteryStatusNotValidException
        /// </summary>
        [DefaultValue("The battery status is not valid")]
        public string OnlineException_OnlineValidationElectronicProductsBatteryStatusNotValidException
        {
            get { return _onlineException_OnlineValidationElectronicProductsBatteryStatusNotValidException; }
            set { _onlineException_OnlineValidationElectronicProductsBatteryStatusNotValidException = value; Changed(); }
        }
        /// <summary>
        /// An error occurred because the ID field is not valid.
        /// Property identifier: OnlineException_OnlineValidationElectronicProductsIDFieldException
        /// </summary>
        [DefaultValue("An error occurred because the ID field is not valid")]
        public string OnlineException_OnlineValidationElectronicProductsIDFieldException
        {
            // Several properties share the default "An error occurred because the ID field is not
            // valid". They are still separate entries, so changing this one does not change the
            // copies used for preselected products, setup options, installation rights, customers,
            // installations, users or AA-Keys.
            get { return _onlineException_OnlineValidationElectronicProductsIDFieldException; }
            set { _onlineException_OnlineValidationElectronicProductsIDFieldException = value; Changed(); }
        }
        /// <summary>
        /// An error occurred because the electronic product ID is not valid.
        /// Property identifier: OnlineException_OnlineValidationElectronicProductsIDElectronicProductException
        /// </summary>
        [DefaultValue("An error occurred because the electronic product ID is not valid")]
        public string OnlineException_OnlineValidationElectronicProductsIDElectronicProductException
        {
            get { return _onlineException_OnlineValidationElectronicProductsIDElectronicProductException; }
            set { _onlineException_OnlineValidationElectronicProductsIDElectronicProductException = value; Changed(); }
        }
        /// <summary>
        /// The URL is not finished with the right character.
        /// Property identifier: OnlineException_OnlineValidationDCSURLNotFinishWithRightCharacterException
        /// </summary>
        [DefaultValue("The URL is not finished with the right character")]
        public string OnlineException_OnlineValidationDCSURLNotFinishWithRightCharacterException
        {
            get { return _onlineException_OnlineValidationDCSURLNotFinishWithRightCharacterException; }
            // This text names no character, so a replacement that names one has to match the check
            // that raises it.
            set { _onlineException_OnlineValidationDCSURLNotFinishWithRightCharacterException = value; Changed(); }
        }
        /// <summary>
        /// The electronic product type is not valid.
        /// Property identifier: OnlineException_OnlineValidationPreselectedElectronicProductTypeNotValidException
        /// </summary>
        [DefaultValue("The electronic product type is not valid")]
        public string OnlineException_OnlineValidationPreselectedElectronicProductTypeNotValidException
        {
            get { return _onlineException_OnlineValidationPreselectedElectronicProductTypeNotValidException; }
            set { _onlineException_OnlineValidationPreselectedElectronicProductTypeNotValidException = value; Changed(); }
        }
        /// <summary>
        /// The electronic product is not valid.
        /// Property identifier: OnlineException_OnlineValidationPreselectedElectronicProducNotValidException
        /// </summary>
        [DefaultValue("The electronic product is not valid")]
        public string OnlineException_OnlineValidationPreselectedElectronicProducNotValidException
        {
            get { return _onlineException_OnlineValidationPreselectedElectronicProducNotValidException; }
            set { _onlineException_OnlineValidationPreselectedElectronicProducNotValidException = value; Changed(); }
        }
        /// <summary>
        /// An error occurred because the ID field is not valid.
        /// Property identifier: OnlineException_OnlineValidationPreselectedElectronicProductIDFieldException
        /// </summary>
        [DefaultValue("An error occurred because the ID field is not valid")]
        public string OnlineException_OnlineValidationPreselectedElectronicProductIDFieldException
        {
            get { return _onlineException_OnlineValidationPreselectedElectronicProductIDFieldException; }
            // This default matches the one for the electronic products ID field, but it is a
            // separate entry with its own field and its own change notice.
            set { _onlineException_OnlineValidationPreselectedElectronicProductIDFieldException = value; Changed(); }
        }
        /// <summary>
        /// An error occurred because the ID field is not valid.
        /// Property identifier: OnlineException_OnlineValidationComputerSetupOptionsIDFieldException
        /// </summary>
        [DefaultValue("An error occurred because the ID field is not valid")]
        public string OnlineException_OnlineValidationComputerSetupOptionsIDFieldException
        {
            get { return _onlineException_OnlineValidationComputerSetupOptionsIDFieldException; }
            // This entry shares its default text with the other ID field messages, but it is
            // stored and replaced independently.
            set { _onlineException_OnlineValidationComputerSetupOptionsIDFieldException = value; Changed(); }
        }
        /// <summary>
        /// An error occurred because the computer ID is not valid.
        /// Property identifier: OnlineException_OnlineValidationSetupOptionsIDComputerNotValidException
        /// </summary>
        [DefaultValue("An error occurred because the computer ID is not valid")]
        public string OnlineException_OnlineValidationSetupOptionsIDComputerNotValidException
        {
            get { return _onlineException_OnlineValidationSetupOptionsIDComputerNotValidException; }
            set { _onlineException_OnlineValidationSetupOptionsIDComputerNotValidException = value; Changed(); }
        }
        /// <summary>
        /// An error occurred because the enrollment key UID is not valid.
        /// Property identifier: OnlineException_OnlineValidationEnrolmentKeyUIDNotValidException
        /// </summary>
        [DefaultValue("An error occurred because the enrollment key UID is not valid")]
        public string OnlineException_OnlineValidationEnrolmentKeyUIDNotValidException
        {
            get { return _onlineException_OnlineValidationEnrolmentKeyUIDNotValidException; }
            set { _onlineException_OnlineValidationEnrolmentKeyUIDNotValidException = value; Changed(); }
        }
        /// <summary>
        /// An error occurred because the enrollment key group is not valid.
        /// Property identifier: OnlineException_OnlineValidationEnrolmentKeyGroupNotValidException
        /// </summary>
        [DefaultValue("An error occurred because the enrollment key group is not valid")]
        public string OnlineException_OnlineValidationEnrolmentKeyGroupNotValidException
        {
            get { return _onlineException_OnlineValidationEnrolmentKeyGroupNotValidException; }
            set { _onlineException_OnlineValidationEnrolmentKeyGroupNotValidException = value; Changed(); }
        }
        /// <summary>
        /// An error occurred because the F-Code is not valid.
        /// Property identifier: OnlineException_OnlineValidationEnrolmentFCodeNotValidException
        /// </summary>
        [DefaultValue("An error occurred because the F-Code is not valid")]
        public string OnlineException_OnlineValidationEnrolmentFCodeNotValidException
        {
            get { return _onlineException_OnlineValidationEnrolmentFCodeNotValidException; }
            set { _onlineException_OnlineValidationEnrolmentFCodeNotValidException = value; Changed(); }
        }
        /// <summary>
        /// An error occurred because the options Use CYMENEX Generator and Use ID Card to Extract CYMENEX have the same state.
        /// Property identifier: OnlineException_OnlineValidationInstallationRightsUseCYMENEXGeneratorAndUseIDCardToExtractCYMENEXWithTheSameState
        /// </summary>
        [DefaultValue("An error occurred because the options Use CYMENEX Generator and Use ID Card to Extract CYMENEX have the same state")]
        public string OnlineException_OnlineValidationInstallationRightsUseCYMENEXGeneratorAndUseIDCardToExtractCYMENEXWithTheSameState
        {
            get { return _onlineException_OnlineValidationInstallationRightsUseCYMENEXGeneratorAndUseIDCardToExtractCYMENEXWithTheSameState; }
            // The identifier says both options "have the same state". The default text keeps that
            // wording because it covers both on and both off.
            set { _onlineException_OnlineValidationInstallationRightsUseCYMENEXGeneratorAndUseIDCardToExtractCYMENEXWithTheSameState = value; Changed(); }
        }
        /// <summary>
        /// An error occurred because both Show System List and Open Systems with ID Card options are unchecked.
        /// Property identifier: OnlineException_OnlineValidationInstallationRightsShowSystemListAndOpenSystemsWithIDCardFalse
        /// </summary>
        [DefaultValue("An error occurred because both Show System List and Open Systems with ID Card options are unchecked")]
        public string OnlineException_OnlineValidationInstallationRightsShowSystemListAndOpenSystemsWithIDCardFalse
        {
            get { return _onlineException_OnlineValidationInstallationRightsShowSystemListAndOpenSystemsWithIDCardFalse; }
            // The identifier ends in "False", which matches the default text: both options are
            // unchecked.
            set { _onlineException_OnlineValidationInstallationRightsShowSystemListAndOpenSystemsWithIDCardFalse = value; Changed(); }
        }
        /// <summary>
        /// An error occurred because the Open Systems with ID Card option is disabled.
        /// Property identifier: OnlineException_OnlineValidationInstallationRightsIDCardsRightsTrueWithOpenSystemsWithIDCardFalse
        /// </summary>
        [DefaultValue("An error occurred because the Open Systems with ID Card option is disabled")]
        public string OnlineException_OnlineValidationInstallationRightsIDCardsRightsTrueWithOpenSystemsWithIDCardFalse
        {
            get { return _onlineException_OnlineValidationInstallationRightsIDCardsRightsTrueWithOpenSystemsWithIDCardFalse; }
            // The identifier pairs ID card rights set to true with the open-with-ID-card option
            // set to false. The default text names only the disabled option.
            set { _onlineException_OnlineValidationInstallationRightsIDCardsRightsTrueWithOpenSystemsWithIDCardFalse = value; Changed(); }
        }
        /// <summary>
        /// An error occurred because both create CLIQ Go and Standard CLIQ Systems are disabled.
        /// Property identifier: OnlineException_OnlineValidationInstallationRightsCreateCLIQGoAndStandardCLIQSystemsFalse
        /// </summary>
        [DefaultValue("An error occurred because both create CLIQ Go and Standard CLIQ Systems are disabled")]
        public string OnlineException_OnlineValidationInstallationRightsCreateCLIQGoAndStandardCLIQSystemsFalse
        {
            get { return _onlineException_OnlineValidationInstallationRightsCreateCLIQGoAndStandardCLIQSystemsFalse; }
            // The default text states that both system kinds are disabled, which matches the
            // "False" ending of the identifier.
            set { _onlineException_OnlineValidationInstallationRightsCreateCLIQGoAndStandardCLIQSystemsFalse = value; Changed(); }
        }
        /// <summary>
        /// An error occurred because the ID field is not valid.
        /// Property identifier: OnlineException_OnlineValidationInstallationRightsIDFieldException
        /// </summary>
        [DefaultValue("An error occurred because the ID field is not valid")]
        public string OnlineException_OnlineValidationInstallationRightsIDFieldException
        {
            get { return _onlineException_OnlineValidationInstallationRightsIDFieldException; }
            // Installation rights have their own ID field message, kept apart from the
            // installation, customer and user ones even though the default text is identical.
            set { _onlineException_OnlineValidationInstallationRightsIDFieldException = value; Changed(); }
        }
        /// <summary>
        /// An error occurred because the ID field is not valid.
        /// Property identifier: OnlineException_OnlineValidationCustomersIDFieldException
        /// </summary>
        [DefaultValue("An error occurred because the ID field is not valid")]
        public string OnlineException_OnlineValidationCustomersIDFieldException
        {
            get { return _onlineException_OnlineValidationCustomersIDFieldException; }
            // The customer ID field text can be replaced without touching the reseller or system
            // entries, whose defaults differ only by a missing "the".
            set { _onlineException_OnlineValidationCustomersIDFieldException = value; Changed(); }
        }
        /// <summary>
        /// An error occurred because customer ID is not valid.
        /// Property identifier: OnlineException_OnlineValidationCustomersIDCustomerException
        /// </summary>
        [DefaultValue("An error occurred because customer ID is not valid")]
        public string OnlineException_OnlineValidationCustomersIDCustomerException
        {
            get { return _onlineException_OnlineValidationCustomersIDCustomerException; }
            set { _onlineException_OnlineValidationCustomersIDCustomerException = value; Changed(); }
        }
        /// <summary>
        /// An error occurred because ID field is not valid.
        /// Property identifier: OnlineException_OnlineValidationResellersIDFieldException
        /// </summary>
        [DefaultValue("An error occurred because ID field is not valid")]
        public string OnlineException_OnlineValidationResellersIDFieldException
        {
            get { return _onlineException_OnlineValidationResellersIDFieldException; }
            // The reseller and system ID field defaults omit "the", so they do not match the
            // wording of the other ID field entries word for word.
            set { _onlineException_OnlineValidationResellersIDFieldException = value; Changed(); }
        }
        /// <summary>
        /// An error occurred because reseller ID is not valid.
        /// Property identifier: OnlineException_OnlineValidationResellersIDResellerException
        /// </summary>
        [DefaultValue("An error occurred because reseller ID is not valid")]
        public string OnlineException_OnlineValidationResellersIDResellerException
        {
            get { return _onlineException_OnlineValidationResellersIDResellerException; }
            set { _onlineException_OnlineValidationResellersIDResellerException = value; Changed(); }
        }
        /// <summary>
        /// An error occurred because the Factory installation cannot be disabled.
        /// Property identifier: OnlineException_OnlineValidationInstallationsFactoryInstallationCannotBeEnabledDisabledException
        /// </summary>
        [DefaultValue("An error occurred because the Factory installation cannot be disabled")]
        public string OnlineException_OnlineValidationInstallationsFactoryInstallationCannotBeEnabledDisabledException
        {
            get { return _onlineException_OnlineValidationInstallationsFactoryInstallationCannotBeEnabledDisabledException; }
            // The identifier says "EnabledDisabled", but the default text mentions only disabling.
            // A replacement text can cover either direction.
            set { _onlineException_OnlineValidationInstallationsFactoryInstallationCannotBeEnabledDisabledException = value; Changed(); }
        }
        /// <summary>
        /// An error occurred because the installation type is not valid.
        /// Property identifier: OnlineException_OnlineValidationInstallationsTypeNotValidException
        /// </summary>
        [DefaultValue("An error occurred because the installation type is not valid")]
        public string OnlineException_OnlineValidationInstallationsTypeNotValidException
        {
            get { return _onlineException_OnlineValidationInstallationsTypeNotValidException; }
            set { _onlineException_OnlineValidationInstallationsTypeNotValidException = value; Changed(); }
        }
        /// <summary>
        /// An error occurred because the ID field is not valid.
        /// Property identifier: OnlineException_OnlineValidationInstallationsIDFieldException
        /// </summary>
        [DefaultValue("An error occurred because the ID field is not valid")]
        public string OnlineException_OnlineValidationInstallationsIDFieldException
        {
            get { return _onlineException_OnlineValidationInstallationsIDFieldException; }
            set { _onlineException_OnlineValidationInstallationsIDFieldException = value; Changed(); }
        }
        /// <summary>
        /// An error occurred because installation ID is not valid.
        /// Property identifier: OnlineException_OnlineValidationInstallationsIDInstallationException
        /// </summary>
        [DefaultValue("An error occurred because installation ID is not valid")]
        public string OnlineException_OnlineValidationInstallationsIDInstallationException
        {
            get { return _onlineException_OnlineValidationInstallationsIDInstallationException; }
            set { _onlineException_OnlineValidationInstallationsIDInstallationException = value; Changed(); }
        }
        /// <summary>
        /// An error occurred because system ID is not valid.
        /// Property identifier: OnlineException_OnlineValidationSystemsIDSystemException
        /// </summary>
        [DefaultValue("An error occurred because system ID is not valid")]
        public string OnlineException_OnlineValidationSystemsIDSystemException
        {
            get { return _onlineException_OnlineValidationSystemsIDSystemException; }
            set { _onlineException_OnlineValidationSystemsIDSystemException = value; Changed(); }
        }
        /// <summary>
        /// An error occurred because ID field is not valid.
        /// Property identifier: OnlineException_OnlineValidationSystemsIDFieldException
        /// </summary>
        [DefaultValue("An error occurred because ID field is not valid")]
        public string OnlineException_OnlineValidationSystemsIDFieldException
        {
            get { return _onlineException_OnlineValidationSystemsIDFieldException; }
            set { _onlineException_OnlineValidationSystemsIDFieldException = value; Changed(); }
        }
        /// <summary>
        /// An error occurred because prefix code is not valid.
        /// Property identifier: OnlineException_OnlineValidationUserContactInformationItemPrefixCodeNotValidException
        /// </summary>
        [DefaultValue("An error occurred because prefix code is not valid")]
        public string OnlineException_OnlineValidationUserContactInformationItemPrefixCodeNotValidException
        {
            get { return _onlineException_OnlineValidationUserContactInformationItemPrefixCodeNotValidException; }
            set { _onlineException_OnlineValidationUserContactInformationItemPrefixCodeNotValidException = value; Changed(); }
        }
        /// <summary>
        /// An error occurred because the item value is not valid.
        /// Property identifier: OnlineException_OnlineValidationUserContactInformationItemValueNotValidException
        /// </summary>
        [DefaultValue("An error occurred because the item value is not valid")]
        public string OnlineException_OnlineValidationUserContactInformationItemValueNotValidException
        {
            get { return _onlineException_OnlineValidationUserContactInformationItemValueNotValidException; }
            set { _onlineException_OnlineValidationUserContactInformationItemValueNotValidException = value; Changed(); }
        }
        /// <summary>
        /// An error occurred because the item name is not valid.
        /// Property identifier: OnlineException_OnlineValidationUserContactInformationItemNameNotValidException
        /// </summary>
        [DefaultValue("An error occurred because the item name is not valid")]
        public string OnlineException_OnlineValidationUserContactInformationItemNameNotValidException
        {
            get { return _onlineException_OnlineValidationUserContactInformationItemNameNotValidException; }
            set { _onlineException_OnlineValidationUserContactInformationItemNameNotValidException = value; Changed(); }
        }
        /// <summary>
        /// An error occurred because the item type is not allowed.
        /// Property identifier: OnlineException_OnlineValidationUserContactInformationItemTypeNotAllowedException
        /// </summary>
        [DefaultValue("An error occurred because the item type is not allowed")]
        public string OnlineException_OnlineValidationUserContactInformationItemTypeNotAllowedException
        {
            get { return _onlineException_OnlineValidationUserContactInformationItemTypeNotAllowedException; }
            set { _onlineException_OnlineValidationUserContactInformationItemTypeNotAllowedException = value; Changed(); }
        }
        /// <summary>
        /// An error occurred because the item GUID is not valid.
        /// Property identifier: OnlineException_OnlineValidationUserContactInformationItemGuidNotValidException
        /// </summary>
        [DefaultValue("An error occurred because the item GUID is not valid")]
        public string OnlineException_OnlineValidationUserContactInformationItemGuidNotValidException
        {
            get { return _onlineException_OnlineValidationUserContactInformationItemGuidNotValidException; }
            set { _onlineException_OnlineValidationUserContactInformationItemGuidNotValidException = value; Changed(); }
        }
        /// <summary>
        /// An error occurred because the item is not valid.
        /// Property identifier: OnlineException_OnlineValidationUserContactInformationItemNotValidException
        /// </summary>
        [DefaultValue("An error occurred because the item is not valid")]
        public string OnlineException_OnlineValidationUserContactInformationItemNotValidException
        {
            get { return _onlineException_OnlineValidationUserContactInformationItemNotValidException; }
            set { _onlineException_OnlineValidationUserContactInformationItemNotValidException = value; Changed(); }
        }
        /// <summary>
        /// An error occurred because the user right ID is not valid.
        /// Property identifier: OnlineException_OnlineValidationUsersUserRightIDNotValidException
        /// </summary>
        [DefaultValue("An error occurred because the user right ID is not valid")]
        public string OnlineException_OnlineValidationUsersUserRightIDNotValidException
        {
            get { return _onlineException_OnlineValidationUsersUserRightIDNotValidException; }
            set { _onlineException_OnlineValidationUsersUserRightIDNotValidException = value; Changed(); }
        }
        /// <summary>
        /// An error occurred because the user cannot disable his/her own account.
        /// Property identifier: OnlineException_OnlineValidationUserCannotEnableDisableHimselfException
        /// </summary>
        [DefaultValue("An error occurred because the user cannot disable his/her own account")]
        public string OnlineException_OnlineValidationUserCannotEnableDisableHimselfException
        {
            get { return _onlineException_OnlineValidationUserCannotEnableDisableHimselfException; }
            // The identifier covers both enabling and disabling oneself, while the default text
            // mentions only disabling.
            set { _onlineException_OnlineValidationUserCannotEnableDisableHimselfException = value; Changed(); }
        }
        /// <summary>
        /// An error ocurred because the username already exists or has been used previously in the installation.
        /// Property identifier: OnlineException_OnlineValidationUserUsernameAlreadyExistException
        /// </summary>
        [DefaultValue("An error ocurred because the username already exists or has been used previously in the installation")]
        public string OnlineException_OnlineValidationUserUsernameAlreadyExistException
        {
            get { return _onlineException_OnlineValidationUserUsernameAlreadyExistException; }
            // This default covers a username that exists now and one used earlier in the
            // installation, so a replacement should keep both cases.
            set { _onlineException_OnlineValidationUserUsernameAlreadyExistException = value; Changed(); }
        }
        /// <summary>
        /// An error occurred because the user does not have a key.
        /// Property identifier: OnlineException_OnlineValidationUsersUserDoesNotHaveKeyException
        /// </summary>
        [DefaultValue("An error occurred because the user does not have a key")]
        public string OnlineException_OnlineValidationUsersUserDoesNotHaveKeyException
        {
            get { return _onlineException_OnlineValidationUsersUserDoesNotHaveKeyException; }
            set { _onlineException_OnlineValidationUsersUserDoesNotHaveKeyException = value; Changed(); }
        }
        /// <summary>
        /// An error occurred because the user cannot receive a key.
        /// Property identifier: OnlineException_OnlineValidationUserCannotReceiveKeyException
        /// </summary>
        [DefaultValue("An error occurred because the user cannot receive a key")]
        public string OnlineException_OnlineValidationUserCannotReceiveKeyException
        {
            get { return _onlineException_OnlineValidationUserCannotReceiveKeyException; }
            set { _onlineException_OnlineValidationUserCannotReceiveKeyException = value; Changed(); }
        }
        /// <summary>
        /// An error occurred because the user type is not allowed.
        /// Property identifier: OnlineException_OnlineValidationUsersUserTypeNotAllowedException
        /// </summary>
        [DefaultValue("An error occurred because the user type is not allowed")]
        public string OnlineException_OnlineValidationUsersUserTypeNotAllowedException
        {
            get { return _onlineException_OnlineValidationUsersUserTypeNotAllowedException; }
            set { _onlineException_OnlineValidationUsersUserTypeNotAllowedException = value; Changed(); }
        }
        /// <summary>
        /// An error occurred because the ID field is not valid.
        /// Property identifier: OnlineException_OnlineValidationUsersIDFieldException
        /// </summary>
        [DefaultValue("An error occurred because the ID field is not valid")]
        public string OnlineException_OnlineValidationUsersIDFieldException
        {
            get { return _onlineException_OnlineValidationUsersIDFieldException; }
            set { _onlineException_OnlineValidationUsersIDFieldException = value; Changed(); }
        }
        /// <summary>
        /// An error occurred because the user ID is not valid.
        /// Property identifier: OnlineException_OnlineValidationUsersIDUserException
        /// </summary>
        [DefaultValue("An error occurred because the user ID is not valid")]
        public string OnlineException_OnlineValidationUsersIDUserException
        {
            get { return _onlineException_OnlineValidationUsersIDUserException; }
            set { _onlineException_OnlineValidationUsersIDUserException = value; Changed(); }
        }
        /// <summary>
        /// An error occurred because the user password is not valid.
        /// Property identifier: OnlineException_OnlineValidationUsersPasswordException
        /// </summary>
        [DefaultValue("An error occurred because the user password is not valid")]
        public string OnlineException_OnlineValidationUsersPasswordException
        {
            get { return _onlineException_OnlineValidationUsersPasswordException; }
            set { _onlineException_OnlineValidationUsersPasswordException = value; Changed(); }
        }
        /// <summary>
        /// An error occurred because the username is not valid.
        /// Property identifier: OnlineException_OnlineValidationUsersUsernameException
        /// </summary>
        [DefaultValue("An error occurred because the username is not valid")]
        public string OnlineException_OnlineValidationUsersUsernameException
        {
            get { return _onlineException_OnlineValidationUsersUsernameException; }
            set { _onlineException_OnlineValidationUsersUsernameException = value; Changed(); }
        }
        /// <summary>
        /// An error occurred because the authenticated key does not match the key assigned to the user.
        /// Property identifier: OnlineException_OnlineValidationAuthenticationAssignedToKeyUserNotMatchesKeyType
        /// </summary>
        [DefaultValue("An error occurred because the authenticated key does not match the key assigned to the user")]
        public string OnlineException_OnlineValidationAuthenticationAssignedToKeyUserNotMatchesKeyType
        {
            get { return _onlineException_OnlineValidationAuthenticationAssignedToKeyUserNotMatchesKeyType; }
            // The identifier speaks of a key type mismatch, while the default text speaks of the
            // key assigned to the user.
            set { _onlineException_OnlineValidationAuthenticationAssignedToKeyUserNotMatchesKeyType = value; Changed(); }
        }
        /// <summary>
        /// An error occurred because the PIN/PUK length is not valid.
        /// Property identifier: OnlineException_OnlineValidationAuthenticationPINPUKLengthNotValidException
        /// </summary>
        [DefaultValue("An error occurred because the PIN/PUK length is not valid")]
        public string OnlineException_OnlineValidationAuthenticationPINPUKLengthNotValidException
        {
            get { return _onlineException_OnlineValidationAuthenticationPINPUKLengthNotValidException; }
            // PIN and PUK share one length message, so a replacement text should hold for both.
            set { _onlineException_OnlineValidationAuthenticationPINPUKLengthNotValidException = value; Changed(); }
        }
        /// <summary>
        /// An error occurred because the Master and Replacement AA-Keys cannot be disabled.
        /// Property identifier: OnlineException_OnlineValidationAAKeysMasterAndReplacemenetAAKeysCannotBeEnabledDisabledException
        /// </summary>
        [DefaultValue("An error occurred because the Master and Replacement AA-Keys cannot be disabled")]
        public string OnlineException_OnlineValidationAAKeysMasterAndReplacemenetAAKeysCannotBeEnabledDisabledException
        {
            get { return _onlineException_OnlineValidationAAKeysMasterAndReplacemenetAAKeysCannotBeEnabledDisabledException; }
            // The identifier covers enabling and disabling the Master and Replacement AA-Keys,
            // while the default text mentions only disabling.
            set { _onlineException_OnlineValidationAAKeysMasterAndReplacemenetAAKeysCannotBeEnabledDisabledException = value; Changed(); }
        }
        /// <summary>
        /// An error occurred because the ID field is not valid.
        /// Property identifier: OnlineException_OnlineValidationAAKeysIDFieldException
        /// </summary>
        [DefaultValue("An error occurred because the ID field is not valid")]
        public string OnlineException_OnlineValidationAAKeysIDFieldException
        {
            get { return _onlineException_OnlineValidationAAKeysIDFieldException; }
            // Like every setter here, this one stores the text and then raises the change notice.
            set { _onlineException_OnlineValidationAAKeysIDFieldException = value; Changed(); }
        }
    }
}
