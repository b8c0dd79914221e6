/*
 * Holds replaceable message texts for online validation, access rights, service endpoint,
 * enrolment, session, communication and transceiver reader errors, as one slice of a partial class
 * derived from StringGroupBase. Each public string property reads and writes its own field, and no
 * property here touches another property's field. A setter stores the new text first and then
 * calls Changed with the property's own name taken from nameof. Because of that order, anything
 * reached through Changed that reads the property back sees the new text rather than the old one.
 * The DefaultValue attribute on each property records English fallback text as metadata readable
 * through reflection or TypeDescriptor. No getter here consults that attribute, and no setter here
 * applies it.
 */
using System;
using System.ComponentModel;

namespace Strings.SpecificStringGroups
{
    /// <summary>
    /// StringGroup_CustomExceptions
    /// </summary>
    public partial class StringGroup_CustomExceptions : StringGroupBase
    {

        /// <summary>
        /// The string identifies the OnlineException_OnlineValidationAAKeysAAKeyNotIssuedToUserException
        /// </summary>
		[DefaultValue("An error occurred while issuing the AA-Key")]
		public string OnlineException_OnlineValidationAAKeysAAKeyNotIssuedToUserException
        { 
            get
			{ 
                // The getter returns the field exactly as it stands, with no fallback to the
                // DefaultValue text and no trimming or formatting. Callers therefore see precisely
                // what the field holds, which may differ from the attribute text above.
                return _onlineException_OnlineValidationAAKeysAAKeyNotIssuedToUserException;
            }
            set
            {
                _onlineException_OnlineValidationAAKeysAAKeyNotIssuedToUserException = value;
                // Storing before this call is what lets code reached through Changed read the
                // property and get the new text. Swapping the two lines would expose the old text
                // during that call.
                Changed(nameof(OnlineException_OnlineValidationAAKeysAAKeyNotIssuedToUserException));
            }
        }

        /// <summary>
        /// The string identifies the OnlineException_OnlineValidationAAKeysNotIssuableException
        /// </summary>
		[DefaultValue("An error occurred because the AA-Key is not issuable")]
		public string OnlineException_OnlineValidationAAKeysNotIssuableException
        { 
            // Returns the not-issuable AA-Key text. It lives in its own field, apart from the
            // not-issued-to-user entry above, so the two messages can be reworded independently.
            get
			{ 
                return _onlineException_OnlineValidationAAKeysNotIssuableException;
            }
            set
            {
                _onlineException_OnlineValidationAAKeysNotIssuableException = value;
                // No equality check comes before this call. Assigning the text the property
                // already holds still calls Changed, so setting the same sentence twice in a row
                // yields two calls carrying this property's name.
                Changed(nameof(OnlineException_OnlineValidationAAKeysNotIssuableException));
            }
        }

        /// <summary>
        /// The string identifies the OnlineException_OnlineValidationAAKeysIDAAKeyException
        /// </summary>
		[DefaultValue("An error occurred because the AA-Key ID is not valid")]
		public string OnlineException_OnlineValidationAAKeysIDAAKeyException
        { 
            get
			{ 
                // A null held in the field passes straight through to the caller, because the
                // getter never substitutes the DefaultValue text for it.
                return _onlineException_OnlineValidationAAKeysIDAAKeyException;
            }
            set
            {
                // The setter accepts any string, including null or empty, without validation.
                // Assigning an empty string replaces this message with empty text, and the next
                // line still reports the change.
                _onlineException_OnlineValidationAAKeysIDAAKeyException = value;
                Changed(nameof(OnlineException_OnlineValidationAAKeysIDAAKeyException));
            }
        }

        /// <summary>
        /// The string identifies the OnlineException_OnlineValidationTokenNotValidException
        /// </summary>
		[DefaultValue("An error occurred because the token is not valid")]
		public string OnlineException_OnlineValidationTokenNotValidException
        { 
            get
			{ 
                // Returns the token text as stored. Its DefaultValue wording is English only; any
                // other wording has to arrive through the setter below.
                return _onlineException_OnlineValidationTokenNotValidException;
            }
            set
            {
                _onlineException_OnlineValidationTokenNotValidException = value;
                // nameof turns into the literal property identifier when the code is compiled.
                // Renaming the property therefore also renames the string Changed receives, and
                // code that matches on that string has to follow the rename.
                Changed(nameof(OnlineException_OnlineValidationTokenNotValidException));
            }
        }

        /// <summary>
        /// The string identifies the OnlineException_OnlineValidationValueDecodingException
        /// </summary>
		[DefaultValue("An error occurred while decoding the value")]
		public string OnlineException_OnlineValidationValueDecodingException
        { 
            get
			{ 
                // The decoding text below and the encoding text that follows are separate
                // properties with separate fields. Changing one leaves the other as it was.
                return _onlineException_OnlineValidationValueDecodingException;
            }
            set
            {
                _onlineException_OnlineValidationValueDecodingException = value;
                Changed(nameof(OnlineException_OnlineValidationValueDecodingException));
            }
        }

        /// <summary>
        /// The string identifies the OnlineException_OnlineValidationValueEncodingException
        /// </summary>
		[DefaultValue("An error occurred while encoding the value")]
		public string OnlineException_OnlineValidationValueEncodingException
        { 
            get
			{ 
                return _onlineException_OnlineValidationValueEncodingException;
            }
            set
            {
                // For example, assigning "Encoding failed" writes that string to this field only,
                // and then the next line passes this property's name to Changed. No other message
                // is touched.
                _onlineException_OnlineValidationValueEncodingException = value;
                Changed(nameof(OnlineException_OnlineValidationValueEncodingException));
            }
        }

        /// <summary>
        /// The string identifies the OnlineException_OnlineValidationGetFieldValueEncodingException
        /// </summary>
		[DefaultValue("An error occurred while getting encoding field value")]
		public string OnlineException_OnlineValidationGetFieldValueEncodingException
        { 
            get
			{ 
                // This field-value encoding entry is distinct from the plain value encoding entry
                // above. Its default wording speaks of getting the encoding field value rather
                // than encoding a value.
                return _onlineException_OnlineValidationGetFieldValueEncodingException;
            }
            set
            {
                _onlineException_OnlineValidationGetFieldValueEncodingException = value;
                Changed(nameof(OnlineException_OnlineValidationGetFieldValueEncodingException));
            }
        }

        /// <summary>
        /// The string identifies the OnlineException_OnlineValidationGetFieldValueDecodingException
        /// </summary>
		[DefaultValue("An error occurred while getting decoding field value")]
		public string OnlineException_OnlineValidationGetFieldValueDecodingException
        { 
            get
			{ 
                return _onlineException_OnlineValidationGetFieldValueDecodingException;
            }
            set
            {
                // The field-value decoding text is written here before the change call on the next
                // line, matching the order every setter in this group keeps.
                _onlineException_OnlineValidationGetFieldValueDecodingException = value;
                Changed(nameof(OnlineException_OnlineValidationGetFieldValueDecodingException));
            }
        }

        /// <summary>
        /// The string identifies the OnlineException_OnlineValidationGetFieldValueIDFieldNotValidException
        /// </summary>
		[DefaultValue("An error occurred because the ID field is not valid")]
		public string OnlineException_OnlineValidationGetFieldValueIDFieldNotValidException
        { 
            get
			{ 
                // Returns the text for an ID field that is not valid. Like every getter here, it
                // does no lookup and no formatting of its own.
                return _onlineException_OnlineValidationGetFieldValueIDFieldNotValidException;
            }
            set
            {
                _onlineException_OnlineValidationGetFieldValueIDFieldNotValidException = value;
                Changed(nameof(OnlineException_OnlineValidationGetFieldValueIDFieldNotValidException));
            }
        }

        /// <summary>
        /// The string identifies the OnlineException_OnlineValidationDataTypesMinValueException
        /// </summary>
		[DefaultValue("An error occurred because the value is lower than the allowed minimum")]
		public string OnlineException_OnlineValidationDataTypesMinValueException
        { 
            // The default text mentions only a lower bound. The general not-in-range entry further
            // down carries the wording for a value outside a range, so the two cases are reported
            // with different messages.
            get
			{ 
                return _onlineException_OnlineValidationDataTypesMinValueException;
            }
            set
            {
                _onlineException_OnlineValidationDataTypesMinValueException = value;
                Changed(nameof(OnlineException_OnlineValidationDataTypesMinValueException));
            }
        }

        /// <summary>
        /// The string identifies the OnlineException_OnlineValidationDataTypesStringEmptyException
        /// </summary>
		[DefaultValue("An error occurred because the string is empty")]
		public string OnlineException_OnlineValidationDataTypesStringEmptyException
        { 
            get
			{ 
                // Empty-string text. It is kept apart from the null-string entry below, so an
                // empty value and a null value can be described with different wording.
                return _onlineException_OnlineValidationDataTypesStringEmptyException;
            }
            set
            {
                _onlineException_OnlineValidationDataTypesStringEmptyException = value;
                Changed(nameof(OnlineException_OnlineValidationDataTypesStringEmptyException));
            }
        }

        /// <summary>
        /// The string identifies the OnlineException_OnlineValidationDataTypesInt32ValueException
        /// </summary>
		[DefaultValue("An error occurred because the value is not an integer")]
		public string OnlineException_OnlineValidationDataTypesInt32ValueException
        { 
            get
			{ 
                return _onlineException_OnlineValidationDataTypesInt32ValueException;
            }
            set
            {
                // Overwrites the not-an-integer text. The property name in the DataTypes section
                // says Int32, while the default wording speaks of an integer in general.
                _onlineException_OnlineValidationDataTypesInt32ValueException = value;
                Changed(nameof(OnlineException_OnlineValidationDataTypesInt32ValueException));
            }
        }

        /// <summary>
        /// The string identifies the OnlineException_OnlineValidationDataTypesBooleanValueException
        /// </summary>
		[DefaultValue("An error occurred because the value is not a Boolean")]
		public string OnlineException_OnlineValidationDataTypesBooleanValueException
        { 
            get
			{ 
                // Boolean type text, returned as stored without any check on its content.
                return _onlineException_OnlineValidationDataTypesBooleanValueException;
            }
            set
            {
                _onlineException_OnlineValidationDataTypesBooleanValueException = value;
                Changed(nameof(OnlineException_OnlineValidationDataTypesBooleanValueException));
            }
        }

        /// <summary>
        /// The string identifies the OnlineException_OnlineValidationDataTypesByteArrayLengthNotValidException
        /// </summary>
		[DefaultValue("An error occurred because the byte array length is not valid")]
		public string OnlineException_OnlineValidationDataTypesByteArrayLengthNotValidException
        { 
            get
			{ 
                return _onlineException_OnlineValidationDataTypesByteArrayLengthNotValidException;
            }
            set
            {
                // Replaces the byte array length text. The default wording states only that the
                // length is not valid and contains no format item for the expected or actual
                // length.
                _onlineException_OnlineValidationDataTypesByteArrayLengthNotValidException = value;
                Changed(nameof(OnlineException_OnlineValidationDataTypesByteArrayLengthNotValidException));
            }
        }

        /// <summary>
        /// The string identifies the OnlineException_OnlineValidationDataTypesStringLengthNotValidException
        /// </summary>
		[DefaultValue("An error occurred because the string length is not valid")]
		public string OnlineException_OnlineValidationDataTypesStringLengthNotValidException
        { 
            get
			{ 
                // String length text. It is a separate entry from the byte array length text
                // above, even though the two default sentences are built the same way.
                return _onlineException_OnlineValidationDataTypesStringLengthNotValidException;
            }
            set
            {
                _onlineException_OnlineValidationDataTypesStringLengthNotValidException = value;
                Changed(nameof(OnlineException_OnlineValidationDataTypesStringLengthNotValidException));
            }
        }

        /// <summary>
        /// The string identifies the OnlineException_OnlineValidationDataTypesStringNullException
        /// </summary>
		[DefaultValue("An error occurred because the string is null")]
		public string OnlineException_OnlineValidationDataTypesStringNullException
        { 
            get
			{ 
                // Null-string text, the counterpart of the empty-string entry further up in the
                // DataTypes section.
                return _onlineException_OnlineValidationDataTypesStringNullException;
            }
            set
            {
                _onlineException_OnlineValidationDataTypesStringNullException = value;
                Changed(nameof(OnlineException_OnlineValidationDataTypesStringNullException));
            }
        }

        /// <summary>
        /// The string identifies the OnlineException_OnlineValidationGeneralFCodeNotAllowedException
        /// </summary>
		[DefaultValue("An error occurred because the F-Code is not allowed")]
		public string OnlineException_OnlineValidationGeneralFCodeNotAllowedException
        { 
            get
			{ 
                return _onlineException_OnlineValidationGeneralFCodeNotAllowedException;
            }
            set
            {
                // Begins the General section of validation texts. Here the F-Code text is stored
                // before Changed is called with this property's name.
                _onlineException_OnlineValidationGeneralFCodeNotAllowedException = value;
                Changed(nameof(OnlineException_OnlineValidationGeneralFCodeNotAllowedException));
            }
        }

        /// <summary>
        /// The string identifies the OnlineException_OnlineValidationGeneralUserNotWorkingWithThisSystemException
        /// </summary>
		[DefaultValue("An error occurred because the user does not work with this system")]
		public string OnlineException_OnlineValidationGeneralUserNotWorkingWithThisSystemException
        { 
            get
			{ 
                // Returns the text for a user who does not work with this system, exactly as it is
                // held in its field.
                return _onlineException_OnlineValidationGeneralUserNotWorkingWithThisSystemException;
            }
            set
            {
                _onlineException_OnlineValidationGeneralUserNotWorkingWithThisSystemException = value;
                Changed(nameof(OnlineException_OnlineValidationGeneralUserNotWorkingWithThisSystemException));
            }
        }

        /// <summary>
        /// The string identifies the OnlineException_OnlineValidationGeneralProgramTypeNotAllowedException
        /// </summary>
		[DefaultValue("An error occurred because the program type is not allowed")]
		public string OnlineException_OnlineValidationGeneralProgramTypeNotAllowedException
        { 
            get
			{ 
                return _onlineException_OnlineValidationGeneralProgramTypeNotAllowedException;
            }
            set
            {
                // Program type text; a null assignment is stored as given, since the setter
                // performs no check.
                _onlineException_OnlineValidationGeneralProgramTypeNotAllowedException = value;
                Changed(nameof(OnlineException_OnlineValidationGeneralProgramTypeNotAllowedException));
            }
        }

        /// <summary>
        /// The string identifies the OnlineException_OnlineValidationGeneralValueMustBeNullException
        /// </summary>
		[DefaultValue("An error occurred because the value must be null")]
		public string OnlineException_OnlineValidationGeneralValueMustBeNullException
        { 
            // This entry and the null-not-valid one below describe opposite conditions. One holds
            // text for a value that should have been null; the other holds text for a null that
            // was not allowed.
            get
			{ 
                return _onlineException_OnlineValidationGeneralValueMustBeNullException;
            }
            set
            {
                _onlineException_OnlineValidationGeneralValueMustBeNullException = value;
                Changed(nameof(OnlineException_OnlineValidationGeneralValueMustBeNullException));
            }
        }

        /// <summary>
        /// The string identifies the OnlineException_OnlineValidationGeneralNullNotValidException
        /// </summary>
		[DefaultValue("An error occurred because the value null is not valid")]
		public string OnlineException_OnlineValidationGeneralNullNotValidException
        { 
            get
			{ 
                return _onlineException_OnlineValidationGeneralNullNotValidException;
            }
            set
            {
                // Stores the null-not-valid text. Its property name ends without the word
                // Exception, as do several General entries that follow, and only the property name
                // distinguishes it.
                _onlineException_OnlineValidationGeneralNullNotValidException = value;
                Changed(nameof(OnlineException_OnlineValidationGeneralNullNotValidException));
            }
        }

        /// <summary>
        /// The string identifies the OnlineException_OnlineValidationGeneralCLIQQkeyIDNotValid
        /// </summary>
		[DefaultValue("An error occurred because the CLIQ key ID is not valid")]
		public string OnlineException_OnlineValidationGeneralCLIQQkeyIDNotValid
        { 
            get
			{ 
                // Returns the CLIQ key ID text, which is separate from the key group entry that
                // follows.
                return _onlineException_OnlineValidationGeneralCLIQQkeyIDNotValid;
            }
            set
            {
                _onlineException_OnlineValidationGeneralCLIQQkeyIDNotValid = value;
                Changed(nameof(OnlineException_OnlineValidationGeneralCLIQQkeyIDNotValid));
            }
        }

        /// <summary>
        /// The string identifies the OnlineException_OnlineValidationGeneralCLIQQkeyGrupNotValid
        /// </summary>
		[DefaultValue("An error occurred because the CLIQ key group is not valid")]
		public string OnlineException_OnlineValidationGeneralCLIQQkeyGrupNotValid
        { 
            get
			{ 
                return _onlineException_OnlineValidationGeneralCLIQQkeyGrupNotValid;
            }
            set
            {
                // Stores the CLIQ key group text under the property name exactly as spelled, and
                // that spelling is the string Changed receives.
                _onlineException_OnlineValidationGeneralCLIQQkeyGrupNotValid = value;
                Changed(nameof(OnlineException_OnlineValidationGeneralCLIQQkeyGrupNotValid));
            }
        }

        /// <summary>
        /// The string identifies the OnlineException_OnlineValidationGeneralAACompanyCodeIsUnknown
        /// </summary>
		[DefaultValue("An error occurred because the AA company code is unknown")]
		public string OnlineException_OnlineValidationGeneralAACompanyCodeIsUnknown
        { 
            // Unknown AA company code text. It is kept apart from the not-matching entry below, so
            // a code that does not exist and two codes that differ get distinct messages.
            get
			{ 
                return _onlineException_OnlineValidationGeneralAACompanyCodeIsUnknown;
            }
            set
            {
                _onlineException_OnlineValidationGeneralAACompanyCodeIsUnknown = value;
                Changed(nameof(OnlineException_OnlineValidationGeneralAACompanyCodeIsUnknown));
            }
        }

        /// <summary>
        /// The string identifies the OnlineException_OnlineValidationGeneralLanguageCodeException
        /// </summary>
		[DefaultValue("An error occurred because the language code is not valid")]
		public string OnlineException_OnlineValidationGeneralLanguageCodeException
        { 
            get
			{ 
                return _onlineException_OnlineValidationGeneralLanguageCodeException;
            }
            set
            {
                // Stores the language code text. Nothing here depends on the current language; the
                // text in the field is returned whatever language is in use.
                _onlineException_OnlineValidationGeneralLanguageCodeException = value;
                Changed(nameof(OnlineException_OnlineValidationGeneralLanguageCodeException));
            }
        }

        /// <summary>
        /// The string identifies the OnlineException_OnlineValidationGeneralRecordVersionNotValidException
        /// </summary>
		[DefaultValue("An error occurred because the record version is not valid")]
		public string OnlineException_OnlineValidationGeneralRecordVersionNotValidException
        { 
            get
			{ 
                // Returns the record version text as stored, with no version number inserted,
                // since the default wording has no format item.
                return _onlineException_OnlineValidationGeneralRecordVersionNotValidException;
            }
            set
            {
                _onlineException_OnlineValidationGeneralRecordVersionNotValidException = value;
                Changed(nameof(OnlineException_OnlineValidationGeneralRecordVersionNotValidException));
            }
        }

        /// <summary>
        /// The string identifies the OnlineException_OnlineValidationGeneralAACompanyCodeNotMatchException
        /// </summary>
		[DefaultValue("An error occurred because the AA company codes do not match")]
		public string OnlineException_OnlineValidationGeneralAACompanyCodeNotMatchException
        { 
            get
			{ 
                return _onlineException_OnlineValidationGeneralAACompanyCodeNotMatchException;
            }
            set
            {
                // Stores the text for AA company codes that do not match. The default wording uses
                // the plural, matching a comparison between two codes.
                _onlineException_OnlineValidationGeneralAACompanyCodeNotMatchException = value;
                Changed(nameof(OnlineException_OnlineValidationGeneralAACompanyCodeNotMatchException));
            }
        }

        /// <summary>
        /// The string identifies the OnlineException_OnlineValidationGeneralNotInRangeException
        /// </summary>
		[DefaultValue("An error occurred because the value is not within range")]
		public string OnlineException_OnlineValidationGeneralNotInRangeException
        { 
            get
			{ 
                // Returns the general not-in-range text. Unlike the minimum value entry, its
                // wording does not say which bound was crossed.
                return _onlineException_OnlineValidationGeneralNotInRangeException;
            }
            set
            {
                _onlineException_OnlineValidationGeneralNotInRangeException = value;
                Changed(nameof(OnlineException_OnlineValidationGeneralNotInRangeException));
            }
        }

        /// <summary>
        /// The string identifies the OnlineException_CLIQPreparationCustomMarkingAlreadyExistsException
        /// </summary>
		[DefaultValue("An error occurred because the marking already exists")]
		public string OnlineException_CLIQPreparationCustomMarkingAlreadyExistsException
        { 
            get
			{ 
                // Starts the CLIQPreparationCustom entries. The marking-already-exists text is
                // returned as held.
                return _onlineException_CLIQPreparationCustomMarkingAlreadyExistsException;
            }
            set
            {
                _onlineException_CLIQPreparationCustomMarkingAlreadyExistsException = value;
                Changed(nameof(OnlineException_CLIQPreparationCustomMarkingAlreadyExistsException));
            }
        }

        /// <summary>
        /// The string identifies the OnlineException_CLIQPreparationCustomElementTypeNotValidException
        /// </summary>
		[DefaultValue("An error occurred because the element type is not valid")]
		public string OnlineException_CLIQPreparationCustomElementTypeNotValidException
        { 
            get
			{ 
                return _onlineException_CLIQPreparationCustomElementTypeNotValidException;
            }
            set
            {
                // Stores the element type text for the CLIQPreparationCustom entries before the
                // change call.
                _onlineException_CLIQPreparationCustomElementTypeNotValidException = value;
                Changed(nameof(OnlineException_CLIQPreparationCustomElementTypeNotValidException));
            }
        }

        /// <summary>
        /// The string identifies the OnlineException_OnlineAuthenticationTokenKeyNotValidException
        /// </summary>
		[DefaultValue("An error occurred because the {0} is not valid")]
		public string OnlineException_OnlineAuthenticationTokenKeyNotValidException
        { 
            // This default text contains the composite format item {0}. A caller passing it to
            // string.Format must supply at least one argument; for example, formatting it with
            // "refresh key" yields "An error occurred because the refresh key is not valid". Shown
            // without formatting, the braces appear literally, and formatting with no argument
            // throws a FormatException.
            get
			{ 
                return _onlineException_OnlineAuthenticationTokenKeyNotValidException;
            }
            set
            {
                // A replacement assigned here is stored as given. If it drops the {0} item, a
                // later string.Format call simply leaves out the argument; a stray brace in the
                // replacement would make that call throw.
                _onlineException_OnlineAuthenticationTokenKeyNotValidException = value;
                Changed(nameof(OnlineException_OnlineAuthenticationTokenKeyNotValidException));
            }
        }

        /// <summary>
        /// The string identifies the OnlineException_OnlineInstallationRightsNotAllowedException
        /// </summary>
		[DefaultValue("An error occurred because the installation right is not allowed")]
		public string OnlineException_OnlineInstallationRightsNotAllowedException
        { 
            get
			{ 
                // Returns the installation rights text. It is placed before the four AccessRights
                // entries but belongs to none of them by name.
                return _onlineException_OnlineInstallationRightsNotAllowedException;
            }
            set
            {
                _onlineException_OnlineInstallationRightsNotAllowedException = value;
                Changed(nameof(OnlineException_OnlineInstallationRightsNotAllowedException));
            }
        }

        /// <summary>
        /// The string identifies the OnlineException_OnlineAccessRightsAAKeyDataException
        /// </summary>
		[DefaultValue("An error occurred because the AA-Key data is not valid")]
		public string OnlineException_OnlineAccessRightsAAKeyDataException
        { 
            get
			{ 
                return _onlineException_OnlineAccessRightsAAKeyDataException;
            }
            set
            {
                // Stores the AA-Key data text of the AccessRights entries. It is distinct from the
                // earlier AA-Key ID validation text, even though both concern AA-Key values.
                _onlineException_OnlineAccessRightsAAKeyDataException = value;
                Changed(nameof(OnlineException_OnlineAccessRightsAAKeyDataException));
            }
        }

        /// <summary>
        /// The string identifies the OnlineException_OnlineAccessRightsNotAllowedException
        /// </summary>
		[DefaultValue("An error occurred because the access right is not allowed")]
		public string OnlineException_OnlineAccessRightsNotAllowedException
        { 
            get
			{ 
                // Returns the access-right-not-allowed text, the one AccessRights entry not about
                // invalid data.
                return _onlineException_OnlineAccessRightsNotAllowedException;
            }
            set
            {
                _onlineException_OnlineAccessRightsNotAllowedException = value;
                Changed(nameof(OnlineException_OnlineAccessRightsNotAllowedException));
            }
        }

        /// <summary>
        /// The string identifies the OnlineException_OnlineAccessRightsUserDataException
        /// </summary>
		[DefaultValue("An error occurred because the user data is not valid")]
		public string OnlineException_OnlineAccessRightsUserDataException
        { 
            get
			{ 
                return _onlineException_OnlineAccessRightsUserDataException;
            }
            set
            {
                // Stores the user data text for access rights before the change call.
                _onlineException_OnlineAccessRightsUserDataException = value;
                Changed(nameof(OnlineException_OnlineAccessRightsUserDataException));
            }
        }

        /// <summary>
        /// The string identifies the OnlineException_OnlineAccessRightsInstallationDataException
        /// </summary>
		[DefaultValue("An error occurred because the installation data is not valid")]
		public string OnlineException_OnlineAccessRightsInstallationDataException
        { 
            get
			{ 
                // Returns the installation data text, the last of the four AccessRights entries.
                return _onlineException_OnlineAccessRightsInstallationDataException;
            }
            set
            {
                _onlineException_OnlineAccessRightsInstallationDataException = value;
                Changed(nameof(OnlineException_OnlineAccessRightsInstallationDataException));
            }
        }

        /// <summary>
        /// The string identifies the OnlineException_CLIQPreparationServiceContractEndpointSetBaseAddressException
        /// </summary>
		[DefaultValue("An error occurred while setting the base address")]
		public string OnlineException_CLIQPreparationServiceContractEndpointSetBaseAddressException
        { 
            // Four CLIQPreparationService endpoint entries begin here: base address, endpoint not
            // valid, file parse and file not found. The Secure and plain service groups below
            // repeat the same four with identical default sentences.
            get
			{ 
                return _onlineException_CLIQPreparationServiceContractEndpointSetBaseAddressException;
            }
            set
            {
                _onlineException_CLIQPreparationServiceContractEndpointSetBaseAddressException = value;
                Changed(nameof(OnlineException_CLIQPreparationServiceContractEndpointSetBaseAddressException));
            }
        }

        /// <summary>
        /// The string identifies the OnlineException_CLIQPreparationServiceContractEndpointNotValidException
        /// </summary>
		[DefaultValue("An error occurred because the contract endpoint is not valid")]
		public string OnlineException_CLIQPreparationServiceContractEndpointNotValidException
        { 
            get
			{ 
                return _onlineException_CLIQPreparationServiceContractEndpointNotValidException;
            }
            set
            {
                // Stores the CLIQPreparation endpoint-not-valid text. Its default sentence is word
                // for word the same as in the Secure and plain groups, so only the property name
                // tells these three entries apart.
                _onlineException_CLIQPreparationServiceContractEndpointNotValidException = value;
                Changed(nameof(OnlineException_CLIQPreparationServiceContractEndpointNotValidException));
            }
        }

        /// <summary>
        /// The string identifies the OnlineException_CLIQPreparationServiceContractEndpointFileParseException
        /// </summary>
		[DefaultValue("An error occurred while parsing the contract endpoint file")]
		public string OnlineException_CLIQPreparationServiceContractEndpointFileParseException
        { 
            get
			{ 
                // Returns the CLIQPreparation file parse text. Changing it leaves the identically
                // worded Secure and plain entries as they were, because each has its own field.
                return _onlineException_CLIQPreparationServiceContractEndpointFileParseException;
            }
            set
            {
                _onlineException_CLIQPreparationServiceContractEndpointFileParseException = value;
                Changed(nameof(OnlineException_CLIQPreparationServiceContractEndpointFileParseException));
            }
        }

        /// <summary>
        /// The string identifies the OnlineException_CLIQPreparationServiceContractEndpointFileNotFoundException
        /// </summary>
		[DefaultValue("An error occurred because the contract endpoint file was not found")]
		public string OnlineException_CLIQPreparationServiceContractEndpointFileNotFoundException
        { 
            get
			{ 
                return _onlineException_CLIQPreparationServiceContractEndpointFileNotFoundException;
            }
            set
            {
                // Stores the CLIQPreparation file-not-found text, the last of that group's four
                // endpoint entries.
                _onlineException_CLIQPreparationServiceContractEndpointFileNotFoundException = value;
                Changed(nameof(OnlineException_CLIQPreparationServiceContractEndpointFileNotFoundException));
            }
        }

        /// <summary>
        /// The string identifies the OnlineException_SecureServiceContractEndpointSetBaseAddressException
        /// </summary>
		[DefaultValue("An error occurred while setting the base address")]
		public string OnlineException_SecureServiceContractEndpointSetBaseAddressException
        { 
            get
			{ 
                // Secure service base address text. Its default sentence matches the
                // CLIQPreparation and plain versions exactly, yet it is held and changed
                // independently of them.
                return _onlineException_SecureServiceContractEndpointSetBaseAddressException;
            }
            set
            {
                _onlineException_SecureServiceContractEndpointSetBaseAddressException = value;
                Changed(nameof(OnlineException_SecureServiceContractEndpointSetBaseAddressException));
            }
        }

        /// <summary>
        /// The string identifies the OnlineException_SecureServiceContractEndpointNotValidException
        /// </summary>
		[DefaultValue("An error occurred because the contract endpoint is not valid")]
		public string OnlineException_SecureServiceContractEndpointNotValidException
        { 
            get
			{ 
                return _onlineException_SecureServiceContractEndpointNotValidException;
            }
            set
            {
                // Stores the Secure endpoint-not-valid text; the change call passes the Secure
                // property name, not the shared default sentence.
                _onlineException_SecureServiceContractEndpointNotValidException = value;
                Changed(nameof(OnlineException_SecureServiceContractEndpointNotValidException));
            }
        }

        /// <summary>
        /// The string identifies the OnlineException_SecureServiceContractEndpointFileParseException
        /// </summary>
		[DefaultValue("An error occurred while parsing the contract endpoint file")]
		public string OnlineException_SecureServiceContractEndpointFileParseException
        { 
            get
			{ 
                // Returns the Secure file parse text held in its own field.
                return _onlineException_SecureServiceContractEndpointFileParseException;
            }
            set
            {
                _onlineException_SecureServiceContractEndpointFileParseException = value;
                Changed(nameof(OnlineException_SecureServiceContractEndpointFileParseException));
            }
        }

        /// <summary>
        /// The string identifies the OnlineException_SecureServiceContractEndpointFileNotFoundException
        /// </summary>
		[DefaultValue("An error occurred because the contract endpoint file was not found")]
		public string OnlineException_SecureServiceContractEndpointFileNotFoundException
        { 
            get
			{ 
                return _onlineException_SecureServiceContractEndpointFileNotFoundException;
            }
            set
            {
                // Stores the Secure file-not-found text, closing the Secure group of four.
                _onlineException_SecureServiceContractEndpointFileNotFoundException = value;
                Changed(nameof(OnlineException_SecureServiceContractEndpointFileNotFoundException));
            }
        }

        /// <summary>
        /// The string identifies the OnlineException_ServiceContractEndpointSetBaseAddressException
        /// </summary>
		[DefaultValue("An error occurred while setting the base address")]
		public string OnlineException_ServiceContractEndpointSetBaseAddressException
        { 
            get
			{ 
                // Plain service endpoint entries follow, with no CLIQPreparation or Secure segment
                // in their names. This one returns the base address text.
                return _onlineException_ServiceContractEndpointSetBaseAddressException;
            }
            set
            {
                _onlineException_ServiceContractEndpointSetBaseAddressException = value;
                Changed(nameof(OnlineException_ServiceContractEndpointSetBaseAddressException));
            }
        }

        /// <summary>
        /// The string identifies the OnlineException_ServiceContractEndpointNotValidException
        /// </summary>
		[DefaultValue("An error occurred because the contract endpoint is not valid")]
		public string OnlineException_ServiceContractEndpointNotValidException
        { 
            get
			{ 
                return _onlineException_ServiceContractEndpointNotValidException;
            }
            set
            {
                // Stores the plain endpoint-not-valid text. Rewording one of the three identical
                // endpoint-not-valid texts means assigning each of the three properties
                // separately.
                _onlineException_ServiceContractEndpointNotValidException = value;
                Changed(nameof(OnlineException_ServiceContractEndpointNotValidException));
            }
        }

        /// <summary>
        /// The string identifies the OnlineException_ServiceContractEndpointFileParseException
        /// </summary>
		[DefaultValue("An error occurred while parsing the contract endpoint file")]
		public string OnlineException_ServiceContractEndpointFileParseException
        { 
            get
			{ 
                // Returns the plain service file parse text as stored.
                return _onlineException_ServiceContractEndpointFileParseException;
            }
            set
            {
                _onlineException_ServiceContractEndpointFileParseException = value;
                Changed(nameof(OnlineException_ServiceContractEndpointFileParseException));
            }
        }

        /// <summary>
        /// The string identifies the OnlineException_ServiceContractEndpointFileNotFoundException
        /// </summary>
		[DefaultValue("An error occurred because the contract endpoint file was not found")]
		public string OnlineException_ServiceContractEndpointFileNotFoundException
        { 
            get
			{ 
                return _onlineException_ServiceContractEndpointFileNotFoundException;
            }
            set
            {
                // Stores the plain file-not-found text, the last endpoint entry of the three
                // groups.
                _onlineException_ServiceContractEndpointFileNotFoundException = value;
                Changed(nameof(OnlineException_ServiceContractEndpointFileNotFoundException));
            }
        }

        /// <summary>
        /// The string identifies the OnlineException_OnlineEnrolmentRemovingException
        /// </summary>
		[DefaultValue("An error occurred while removing enrollment")]
		public string OnlineException_OnlineEnrolmentRemovingException
        { 
            get
			{ 
                // Enrolment removal text. The property name spells Enrolment while the default
                // sentence spells enrollment; only the property name reaches Changed.
                return _onlineException_OnlineEnrolmentRemovingException;
            }
            set
            {
                _onlineException_OnlineEnrolmentRemovingException = value;
                Changed(nameof(OnlineException_OnlineEnrolmentRemovingException));
            }
        }

        /// <summary>
        /// The string identifies the OnlineException_OnlineEnrolmentAddingException
        /// </summary>
		[DefaultValue("An error occurred while adding enrollment")]
		public string OnlineException_OnlineEnrolmentAddingException
        { 
            get
			{ 
                return _onlineException_OnlineEnrolmentAddingException;
            }
            set
            {
                // Stores the enrolment adding text, the counterpart of the removal entry above.
                _onlineException_OnlineEnrolmentAddingException = value;
                Changed(nameof(OnlineException_OnlineEnrolmentAddingException));
            }
        }

        /// <summary>
        /// The string identifies the OnlineException_OnlineSessionRefreshTokenInstallationNotActiveException
        /// </summary>
		[DefaultValue("An error occurred because the token installation is not active")]
		public string OnlineException_OnlineSessionRefreshTokenInstallationNotActiveException
        { 
            get
			{ 
                // The OnlineSession entries begin here. This getter returns the text for a refresh
                // token whose installation is not active.
                return _onlineException_OnlineSessionRefreshTokenInstallationNotActiveException;
            }
            set
            {
                _onlineException_OnlineSessionRefreshTokenInstallationNotActiveException = value;
                Changed(nameof(OnlineException_OnlineSessionRefreshTokenInstallationNotActiveException));
            }
        }

        /// <summary>
        /// The string identifies the OnlineException_OnlineSessionRefreshTokenUserDeletedException
        /// </summary>
		[DefaultValue("An error occurred because the user token was deleted")]
		public string OnlineException_OnlineSessionRefreshTokenUserDeletedException
        { 
            get
			{ 
                return _onlineException_OnlineSessionRefreshTokenUserDeletedException;
            }
            set
            {
                // Stores the text for a refresh token whose user was deleted. It is separate from
                // the user-not-active entry below, so deletion and deactivation can be worded
                // differently.
                _onlineException_OnlineSessionRefreshTokenUserDeletedException = value;
                Changed(nameof(OnlineException_OnlineSessionRefreshTokenUserDeletedException));
            }
        }

        /// <summary>
        /// The string identifies the OnlineException_OnlineSessionRefreshTokenUserNotActiveException
        /// </summary>
		[DefaultValue("An error occurred because the user token is not active")]
		public string OnlineException_OnlineSessionRefreshTokenUserNotActiveException
        { 
            get
			{ 
                // Returns the refresh-token user-not-active text as held.
                return _onlineException_OnlineSessionRefreshTokenUserNotActiveException;
            }
            set
            {
                _onlineException_OnlineSessionRefreshTokenUserNotActiveException = value;
                Changed(nameof(OnlineException_OnlineSessionRefreshTokenUserNotActiveException));
            }
        }

        /// <summary>
        /// The string identifies the OnlineException_OnlineSessionGetSessionListException
        /// </summary>
		[DefaultValue("An error occurred while getting the session list")]
		public string OnlineException_OnlineSessionGetSessionListException
        { 
            get
			{ 
                return _onlineException_OnlineSessionGetSessionListException;
            }
            set
            {
                // Stores the session list retrieval text before the change call.
                _onlineException_OnlineSessionGetSessionListException = value;
                Changed(nameof(OnlineException_OnlineSessionGetSessionListException));
            }
        }

        /// <summary>
        /// The string identifies the OnlineException_OnlineSessionAdministratorRightsRequiredException
        /// </summary>
		[DefaultValue("An error occurred because the administrator rights are required")]
		public string OnlineException_OnlineSessionAdministratorRightsRequiredException
        { 
            get
			{ 
                // Returns the administrator-rights-required text. It is filed under OnlineSession
                // by name, although its wording concerns rights.
                return _onlineException_OnlineSessionAdministratorRightsRequiredException;
            }
            set
            {
                _onlineException_OnlineSessionAdministratorRightsRequiredException = value;
                Changed(nameof(OnlineException_OnlineSessionAdministratorRightsRequiredException));
            }
        }

        /// <summary>
        /// The string identifies the OnlineException_OnlineSessionDeleteSessionException
        /// </summary>
		[DefaultValue("An error occurred while deleting session")]
		public string OnlineException_OnlineSessionDeleteSessionException
        { 
            get
			{ 
                return _onlineException_OnlineSessionDeleteSessionException;
            }
            set
            {
                // Stores the single-session deletion text. It is distinct from the
                // delete-user-sessions entry further down, which covers removing sessions for a
                // user.
                _onlineException_OnlineSessionDeleteSessionException = value;
                Changed(nameof(OnlineException_OnlineSessionDeleteSessionException));
            }
        }

        /// <summary>
        /// The string identifies the OnlineException_OnlineSessionUpdateSessionInformationException
        /// </summary>
		[DefaultValue("An error occurred while updating session information")]
		public string OnlineException_OnlineSessionUpdateSessionInformationException
        { 
            get
			{ 
                return _onlineException_OnlineSessionUpdateSessionInformationException;
            }
            set
            {
                _onlineException_OnlineSessionUpdateSessionInformationException = value;
                Changed(nameof(OnlineException_OnlineSessionUpdateSessionInformationException));
            }
        }

        /// <summary>
        /// The string identifies the OnlineException_OnlineSessionRefreshTokenExpiredException
        /// </summary>
		[DefaultValue("An error occurred because the token expired")]
		public string OnlineException_OnlineSessionRefreshTokenExpiredException
        { 
            // The refresh token expiry text here and the access token expiry text below are
            // separate entries, so the two token kinds can carry different messages.
            get
			{ 
                return _onlineException_OnlineSessionRefreshTokenExpiredException;
            }
            set
            {
                _onlineException_OnlineSessionRefreshTokenExpiredException = value;
                Changed(nameof(OnlineException_OnlineSessionRefreshTokenExpiredException));
            }
        }

        /// <summary>
        /// The string identifies the OnlineException_OnlineSessionAccessTokenExpiredException
        /// </summary>
		[DefaultValue("An error occurred because the access token expired")]
		public string OnlineException_OnlineSessionAccessTokenExpiredException
        { 
            get
			{ 
                return _onlineException_OnlineSessionAccessTokenExpiredException;
            }
            set
            {
                // Stores the access token expiry text. Its default sentence names the access
                // token, while the refresh token entry's default sentence says only "the token".
                _onlineException_OnlineSessionAccessTokenExpiredException = value;
                Changed(nameof(OnlineException_OnlineSessionAccessTokenExpiredException));
            }
        }

        /// <summary>
        /// The string identifies the OnlineException_OnlineSessionDeleteUserSessionsException
        /// </summary>
		[DefaultValue("An error occurred while deleting user sessions")]
		public string OnlineException_OnlineSessionDeleteUserSessionsException
        { 
            get
			{ 
                // Returns the text for deleting user sessions as stored.
                return _onlineException_OnlineSessionDeleteUserSessionsException;
            }
            set
            {
                _onlineException_OnlineSessionDeleteUserSessionsException = value;
                Changed(nameof(OnlineException_OnlineSessionDeleteUserSessionsException));
            }
        }

        /// <summary>
        /// The string identifies the OnlineException_OnlineSessionLoadConfigurationFileException
        /// </summary>
		[DefaultValue("An error occurred while loading configuration file")]
		public string OnlineException_OnlineSessionLoadConfigurationFileException
        { 
            get
			{ 
                return _onlineException_OnlineSessionLoadConfigurationFileException;
            }
            set
            {
                // Stores the configuration file loading text. It sits among the OnlineSession
                // entries and has no link to the contract endpoint file entries above.
                _onlineException_OnlineSessionLoadConfigurationFileException = value;
                Changed(nameof(OnlineException_OnlineSessionLoadConfigurationFileException));
            }
        }

        /// <summary>
        /// The string identifies the OnlineException_OnlineSessionSessionTypeNotValidException
        /// </summary>
		[DefaultValue("An error occurred because the session type is not valid")]
		public string OnlineException_OnlineSessionSessionTypeNotValidException
        { 
            get
			{ 
                // Returns the session type text; no list of valid session types appears in this
                // class.
                return _onlineException_OnlineSessionSessionTypeNotValidException;
            }
            set
            {
                _onlineException_OnlineSessionSessionTypeNotValidException = value;
                Changed(nameof(OnlineException_OnlineSessionSessionTypeNotValidException));
            }
        }

        /// <summary>
        /// The string identifies the OnlineException_OnlineSessionGetSessionInformationException
        /// </summary>
		[DefaultValue("An error occurred while getting session information")]
		public string OnlineException_OnlineSessionGetSessionInformationException
        { 
            get
			{ 
                return _onlineException_OnlineSessionGetSessionInformationException;
            }
            set
            {
                // Stores the session information retrieval text, separate from the generation text
                // that follows.
                _onlineException_OnlineSessionGetSessionInformationException = value;
                Changed(nameof(OnlineException_OnlineSessionGetSessionInformationException));
            }
        }

        /// <summary>
        /// The string identifies the OnlineException_OnlineSessionGenerateSessionInformationException
        /// </summary>
		[DefaultValue("An error occurred while generating the session information")]
		public string OnlineException_OnlineSessionGenerateSessionInformationException
        { 
            get
			{ 
                // Returns the session information generation text, the last OnlineSession entry.
                return _onlineException_OnlineSessionGenerateSessionInformationException;
            }
            set
            {
                _onlineException_OnlineSessionGenerateSessionInformationException = value;
                Changed(nameof(OnlineException_OnlineSessionGenerateSessionInformationException));
            }
        }

        /// <summary>
        /// The string identifies the OnlineException_OnlineGenerateMulticommandServerMessageException
        /// </summary>
		[DefaultValue("An error occurred while generating the multi-command server message")]
		public string OnlineException_OnlineGenerateMulticommandServerMessageException
        { 
            get
			{ 
                return _onlineException_OnlineGenerateMulticommandServerMessageException;
            }
            set
            {
                // Stores the multi-command server message text; the property name writes
                // Multicommand while the default sentence hyphenates it.
                _onlineException_OnlineGenerateMulticommandServerMessageException = value;
                Changed(nameof(OnlineException_OnlineGenerateMulticommandServerMessageException));
            }
        }

        /// <summary>
        /// The string identifies the OnlineException_OnlineSetURLParameterException
        /// </summary>
		[DefaultValue("An error occurred while setting the URL parameter")]
		public string OnlineException_OnlineSetURLParameterException
        { 
            get
			{ 
                // Returns the URL parameter text as held; the default sentence has no format item
                // for the parameter name.
                return _onlineException_OnlineSetURLParameterException;
            }
            set
            {
                _onlineException_OnlineSetURLParameterException = value;
                Changed(nameof(OnlineException_OnlineSetURLParameterException));
            }
        }

        /// <summary>
        /// The string identifies the OnlineException_OnlineFunctionNotAvailableException
        /// </summary>
		[DefaultValue("An error occurred because the function is not available")]
		public string OnlineException_OnlineFunctionNotAvailableException
        { 
            get
			{ 
                return _onlineException_OnlineFunctionNotAvailableException;
            }
            set
            {
                // Stores the function-not-available text before the change call.
                _onlineException_OnlineFunctionNotAvailableException = value;
                Changed(nameof(OnlineException_OnlineFunctionNotAvailableException));
            }
        }

        /// <summary>
        /// The string identifies the OnlineException_OnlineComunicationException
        /// </summary>
		[DefaultValue("An error occurred with the communication")]
		public string OnlineException_OnlineComunicationException
        { 
            get
			{ 
                // Returns the general communication text. Its property name is used exactly as
                // spelled, and that spelling is what Changed receives.
                return _onlineException_OnlineComunicationException;
            }
            set
            {
                _onlineException_OnlineComunicationException = value;
                Changed(nameof(OnlineException_OnlineComunicationException));
            }
        }

        /// <summary>
        /// The string identifies the OnlineException_OnlineTimeOutCallException
        /// </summary>
		[DefaultValue("An error occurred because the communication returned a timeout")]
		public string OnlineException_OnlineTimeOutCallException
        { 
            get
			{ 
                return _onlineException_OnlineTimeOutCallException;
            }
            set
            {
                // Stores the timeout text. Its default sentence speaks of a timeout returned by
                // the communication.
                _onlineException_OnlineTimeOutCallException = value;
                Changed(nameof(OnlineException_OnlineTimeOutCallException));
            }
        }

        /// <summary>
        /// The string identifies the OnlineException_OnlineProtocolException
        /// </summary>
		[DefaultValue("An error occurred in the protocol to connect online")]
		public string OnlineException_OnlineProtocolException
        { 
            get
			{ 
                // Returns the protocol text for the online connection.
                return _onlineException_OnlineProtocolException;
            }
            set
            {
                _onlineException_OnlineProtocolException = value;
                Changed(nameof(OnlineException_OnlineProtocolException));
            }
        }

        /// <summary>
        /// The string identifies the OnlineException_OnlineServiceWebException
        /// </summary>
		[DefaultValue("An error occurred with the online service web")]
		public string OnlineException_OnlineServiceWebException
        { 
            get
			{ 
                return _onlineException_OnlineServiceWebException;
            }
            set
            {
                // Stores the online service web text before reporting the change.
                _onlineException_OnlineServiceWebException = value;
                Changed(nameof(OnlineException_OnlineServiceWebException));
            }
        }

        /// <summary>
        /// The string identifies the OnlineException_ServiceEndpointCannotBeConnectedException
        /// </summary>
		[DefaultValue("An error occurred because the service endpoint cannot be connected")]
		public string OnlineException_ServiceEndpointCannotBeConnectedException
        { 
            get
			{ 
                // Returns the text for a service endpoint that cannot be connected, the last
                // OnlineException entry in this slice.
                return _onlineException_ServiceEndpointCannotBeConnectedException;
            }
            set
            {
                _onlineException_ServiceEndpointCannotBeConnectedException = value;
                Changed(nameof(OnlineException_ServiceEndpointCannotBeConnectedException));
            }
        }

        /// <summary>
        /// The string identifies the TransceiverReaderException
        /// </summary>
		[DefaultValue("An error related to the transceiver readers occurred")]
		public string TransceiverReaderException
        { 
            // TransceiverReaderException has no suffix after its own name. The four entries that
            // follow reuse it as their name prefix, so this property holds the general transceiver
            // reader text.
            get
			{ 
                return _transceiverReaderException;
            }
            set
            {
                _transceiverReaderException = value;
                Changed(nameof(TransceiverReaderException));
            }
        }

        /// <summary>
        /// The string identifies the TransceiverReaderException_TransceiverReaderCKeyException
        /// </summary>
		[DefaultValue("An error related to the C-Key transceiver reader occurred")]
		public string TransceiverReaderException_TransceiverReaderCKeyException
        { 
            get
			{ 
                return _transceiverReaderException_TransceiverReaderCKeyException;
            }
            set
            {
                // Stores the C-Key transceiver reader text; the change call receives the full
                // property name, including the TransceiverReaderException prefix.
                _transceiverReaderException_TransceiverReaderCKeyException = value;
                Changed(nameof(TransceiverReaderException_TransceiverReaderCKeyException));
            }
        }

        /// <summary>
        /// The string identifies the TransceiverReaderException_TransceiverReaderMechanicalPositionException
        /// </summary>
		[DefaultValue("An error related to the mechanical position transceiver reader occurred")]
		public string TransceiverReaderException_TransceiverReaderMechanicalPositionException
        { 
            get
			{ 
                // Returns the mechanical position reader text as held.
                return _transceiverReaderException_TransceiverReaderMechanicalPositionException;
            }
            set
            {
                _transceiverReaderException_TransceiverReaderMechanicalPositionException = value;
                Changed(nameof(TransceiverReaderException_TransceiverReaderMechanicalPositionException));
            }
        }

        /// <summary>
        /// The string identifies the TransceiverReaderException_TransceiverReaderConfigurationRequiredClientVersionException
        /// </summary>
		[DefaultValue("An error occurred because the configuration requires a client version")]
		public string TransceiverReaderException_TransceiverReaderConfigurationRequiredClientVersionException
        { 
            get
			{ 
                return _transceiverReaderException_TransceiverReaderConfigurationRequiredClientVersionException;
            }
            set
            {
                // Stores the client-version text. Its default sentence says the configuration
                // requires a client version but contains no format item for the version itself.
                _transceiverReaderException_TransceiverReaderConfigurationRequiredClientVersionException = value;
                Changed(nameof(TransceiverReaderException_TransceiverReaderConfigurationRequiredClientVersionException));
            }
        }

        /// <summary>
        /// The string identifies the TransceiverReaderException_TransceiverReaderCylinderException
        /// </summary>
		[DefaultValue("An error related to the cylinder transceiver reader occurred")]
		public string TransceiverReaderException_TransceiverReaderCylinderException
        { 
            get
			{ 
                // Returns the cylinder reader text, the last entry in this slice of the class.
                return _transceiverReaderException_TransceiverReaderCylinderException;
            }
            set
            {
                _transceiverReaderException_TransceiverReaderCylinderException = value;
                Changed(nameof(TransceiverReaderException_TransceiverReaderCylinderException));
            }
        }

    }
}
