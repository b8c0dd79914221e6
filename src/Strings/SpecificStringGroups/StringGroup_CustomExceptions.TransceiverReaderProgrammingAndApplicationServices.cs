/*
 * Holds editable message texts for custom exceptions, in one part of the partial
 * StringGroup_CustomExceptions class. The texts are grouped in regions: transceiver reader errors,
 * argument and parameter validation, programming, and application services. Each entry is a string
 * property. Its getter returns a private backing field, and its setter stores the new text and
 * then calls Changed with the property's own name, taken through nameof. The DefaultValue
 * attribute on each property carries its English default text as metadata only. No property reads
 * or writes another property's field, and no setter checks its input, so null, empty or repeated
 * texts are stored and reported exactly as given.
 */
using System.ComponentModel;
using System.Linq;

namespace Strings.SpecificStringGroups
{
    public partial class StringGroup_CustomExceptions : StringGroupBase
    {
        #region Host

        #region TransceiverReader Exceptions

        /// <summary>
        /// The attribute records this text as metadata that designers and serializers can compare
        /// against; it does not put the text into the field, so the first read returns whatever the
        /// field was initialised with elsewhere.
        /// </summary>
        [DefaultValue("An error related to the key group transceiver reader occurred")]
        public string TransceiverReaderException_TransceiverReaderKeyGroupException
        {
            // Returns the backing field as is, with no fallback to the DefaultValue text when the
            // field is null or empty.
            get { return _transceiverReaderException_TransceiverReaderKeyGroupException; }
            set
            {
                // The field is written before Changed runs, so code reacting to Changed that reads
                // this property back sees the new text, not the old one.
                _transceiverReaderException_TransceiverReaderKeyGroupException = value;
                // For example, setting "Key group read failed" stores that string and then calls
                // Changed("TransceiverReaderException_TransceiverReaderKeyGroupException"); nameof
                // keeps that argument in step with the property name if it is renamed.
                Changed(nameof(TransceiverReaderException_TransceiverReaderKeyGroupException));
            }
        }

        /// <summary>
        /// Same pattern as the key group entry: the attribute text is the default message, and the
        /// getter and setter work only on this entry's own field.
        /// </summary>
        [DefaultValue("An error related to the electronic key transceiver reader occurred")]
        public string TransceiverReaderException_TransceiverReaderElectronicKeyException
        {
            // Plain field read; the getter does no formatting or lookup, so callers get the stored
            // text exactly as the setter received it.
            get { return _transceiverReaderException_TransceiverReaderElectronicKeyException; }
            set
            {
                // There is no equality check before assignment, so setting the same text twice
                // still reaches Changed twice.
                _transceiverReaderException_TransceiverReaderElectronicKeyException = value;
                // The name passed to Changed is the full property name, including the
                // TransceiverReaderException_ prefix, not just the part after the underscore.
                Changed(nameof(TransceiverReaderException_TransceiverReaderElectronicKeyException));
            }
        }

        /// <summary>
        /// Default message for the user rights entry, kept as attribute metadata beside the
        /// property it describes.
        /// </summary>
        [DefaultValue("An error related to the user rights transceiver reader occurred")]
        public string TransceiverReaderException_TransceiverReaderUserRightsException
        {
            // Reads only its own field, so this entry is independent of every other message in the
            // group.
            get { return _transceiverReaderException_TransceiverReaderUserRightsException; }
            set
            {
                // A null value is accepted and stored; the getter will then return null rather
                // than the DefaultValue text.
                _transceiverReaderException_TransceiverReaderUserRightsException = value;
                // Reports the change only after the store, keeping the order assign-then-notify
                // used by every setter in this class part.
                Changed(nameof(TransceiverReaderException_TransceiverReaderUserRightsException));
            }
        }

        /// <summary>
        /// Default message for the session entry.
        /// </summary>
        [DefaultValue("An error related to the session transceiver reader occurred")]
        public string TransceiverReaderException_TransceiverReaderSessionException
        {
            // Getter with no side effects, so it can be read any number of times without calling
            // Changed.
            get { return _transceiverReaderException_TransceiverReaderSessionException; }
            set
            {
                // Stores the caller's string directly; no trimming or validation is done, so an
                // empty string is kept as empty.
                _transceiverReaderException_TransceiverReaderSessionException = value;
                // Compile-time nameof means a typo here would fail to build rather than report a
                // wrong name at run time.
                Changed(nameof(TransceiverReaderException_TransceiverReaderSessionException));
            }
        }

        /// <summary>
        /// Default message for the versions entry; it is distinct from the version files entry that
        /// follows, which has its own field and name.
        /// </summary>
        [DefaultValue("An error related to the versions transceiver reader occurred")]
        public string TransceiverReaderException_TransceiverReaderVersionsException
        {
            // Returns this entry's own field, not the version files field below.
            get { return _transceiverReaderException_TransceiverReaderVersionsException; }
            set
            {
                // Assignment replaces the previous text entirely; nothing is appended or merged.
                _transceiverReaderException_TransceiverReaderVersionsException = value;
                // Passes "TransceiverReaderException_TransceiverReaderVersionsException" to
                // Changed, so listeners can tell it apart from the version files entry.
                Changed(nameof(TransceiverReaderException_TransceiverReaderVersionsException));
            }
        }

        /// <summary>
        /// Default message for the version files entry.
        /// </summary>
        [DefaultValue("An error related to the version files transceiver reader occurred")]
        public string TransceiverReaderException_TransceiverReaderVersionFilesException
        {
            // Plain read of the version files field.
            get { return _transceiverReaderException_TransceiverReaderVersionFilesException; }
            set
            {
                // As elsewhere, the new value is stored before any notification is raised.
                _transceiverReaderException_TransceiverReaderVersionFilesException = value;
                // Each setter passes exactly one property name per assignment; no group-wide
                // change name is raised.
                Changed(nameof(TransceiverReaderException_TransceiverReaderVersionFilesException));
            }
        }

        /// <summary>
        /// Default message for the firmware entry at reader level; the programming region has a
        /// separate firmware-not-initialised text with its own property.
        /// </summary>
        [DefaultValue("An error related to the firmware transceiver reader occurred")]
        public string TransceiverReaderException_TransceiverReaderFirmwareException
        {
            // Returns the reader-level firmware text, not the programming firmware text.
            get { return _transceiverReaderException_TransceiverReaderFirmwareException; }
            set
            {
                // Stores the firmware message as given.
                _transceiverReaderException_TransceiverReaderFirmwareException = value;
                // Notifies with the reader-level firmware property name.
                Changed(nameof(TransceiverReaderException_TransceiverReaderFirmwareException));
            }
        }

        /// <summary>
        /// Default message for the downloader entry at reader level, separate from the programming
        /// region's downloader-not-initialised text.
        /// </summary>
        [DefaultValue("An error related to the downloader transceiver reader occurred")]
        public string TransceiverReaderException_TransceiverReaderDownloaderException
        {
            // Plain read of the reader downloader field.
            get { return _transceiverReaderException_TransceiverReaderDownloaderException; }
            set
            {
                // Overwrites the reader downloader text only; the programming downloader text is
                // untouched.
                _transceiverReaderException_TransceiverReaderDownloaderException = value;
                // Changed receives this reader-level name, so a listener can distinguish it from
                // the programming downloader entry.
                Changed(nameof(TransceiverReaderException_TransceiverReaderDownloaderException));
            }
        }

        /// <summary>
        /// Default message for the system ID Cards entry; the attribute text keeps the
        /// capitalisation shown.
        /// </summary>
        [DefaultValue("An error related to the system ID Cards transceiver reader occurred")]
        public string TransceiverReaderException_TransceiverReaderSystemIDCardsException
        {
            // Plain read of the system ID Cards field.
            get { return _transceiverReaderException_TransceiverReaderSystemIDCardsException; }
            set
            {
                // Stored without checks, like every other setter in this group.
                _transceiverReaderException_TransceiverReaderSystemIDCardsException = value;
                // Raised after assignment with this entry's full property name.
                Changed(nameof(TransceiverReaderException_TransceiverReaderSystemIDCardsException));
            }
        }

        /// <summary>
        /// Default message for the System CYMENEX Generator entry, kept with the name as it stands.
        /// </summary>
        [DefaultValue("An error related to the System CYMENEX Generator transceiver reader occurred")]
        public string TransceiverReaderException_TransceiverReaderSystemCYMENEXGeneratorException
        {
            // Plain read of this entry's field.
            get { return _transceiverReaderException_TransceiverReaderSystemCYMENEXGeneratorException; }
            set
            {
                // Replaces the stored generator text.
                _transceiverReaderException_TransceiverReaderSystemCYMENEXGeneratorException = value;
                // Notifies with the generator property's name.
                Changed(nameof(TransceiverReaderException_TransceiverReaderSystemCYMENEXGeneratorException));
            }
        }

        /// <summary>
        /// Default message for the branding code entry.
        /// </summary>
        [DefaultValue("An error related to the branding code transceiver reader occurred")]
        public string TransceiverReaderException_TransceiverReaderBrandingCodeException
        {
            // Plain read of the branding code field.
            get { return _transceiverReaderException_TransceiverReaderBrandingCodeException; }
            set
            {
                // Stores the branding code message as given, including null.
                _transceiverReaderException_TransceiverReaderBrandingCodeException = value;
                // Change notification carries the branding code property name.
                Changed(nameof(TransceiverReaderException_TransceiverReaderBrandingCodeException));
            }
        }

        /// <summary>
        /// Default message for the configuration data entry.
        /// </summary>
        [DefaultValue("An error related to the configuration data transceiver reader occurred")]
        public string TransceiverReaderException_TransceiverReaderConfigurationDataException
        {
            // Plain read of the configuration data field.
            get { return _transceiverReaderException_TransceiverReaderConfigurationDataException; }
            set
            {
                // Stores the configuration data text.
                _transceiverReaderException_TransceiverReaderConfigurationDataException = value;
                // Notifies with the configuration data property name.
                Changed(nameof(TransceiverReaderException_TransceiverReaderConfigurationDataException));
            }
        }

        /// <summary>
        /// This is the general reader-level system message. It is separate from the SystemIDCards
        /// and SystemCYMENEXGenerator entries above.
        /// </summary>
        [DefaultValue("An error related to the system transceiver reader occurred")]
        public string TransceiverReaderException_TransceiverReaderSystemException
        {
            // Getter for the general reader-level text; it has no link to the two more specific
            // system entries.
            get { return _transceiverReaderException_TransceiverReaderSystemException; }
            set
            {
                // Only this field changes; the SystemIDCards and SystemCYMENEXGenerator texts keep
                // their values.
                _transceiverReaderException_TransceiverReaderSystemException = value;
                // Changed is told the general system property name, never one of the specific
                // ones.
                Changed(nameof(TransceiverReaderException_TransceiverReaderSystemException));
            }
        }

        /// <summary>
        /// Default message for the installation entry.
        /// </summary>
        [DefaultValue("An error related to the installation transceiver reader occurred")]
        public string TransceiverReaderException_TransceiverReaderInstallationException
        {
            // Plain read of the installation field.
            get { return _transceiverReaderException_TransceiverReaderInstallationException; }
            set
            {
                // Stores the installation text as given.
                _transceiverReaderException_TransceiverReaderInstallationException = value;
                // Notifies with the installation property name.
                Changed(nameof(TransceiverReaderException_TransceiverReaderInstallationException));
            }
        }

        /// <summary>
        /// Default message for the customer entry.
        /// </summary>
        [DefaultValue("An error related to the customer transceiver reader occurred")]
        public string TransceiverReaderException_TransceiverReaderCustomerException
        {
            // Plain read of the customer field.
            get { return _transceiverReaderException_TransceiverReaderCustomerException; }
            set
            {
                // Stores the customer text.
                _transceiverReaderException_TransceiverReaderCustomerException = value;
                // Notifies with the customer property name.
                Changed(nameof(TransceiverReaderException_TransceiverReaderCustomerException));
            }
        }

        /// <summary>
        /// Default message for the user entry; it is separate from the user rights entry above.
        /// </summary>
        [DefaultValue("An error related to the user transceiver reader occurred")]
        public string TransceiverReaderException_TransceiverReaderUserException
        {
            // Returns the user field, not the user rights field.
            get { return _transceiverReaderException_TransceiverReaderUserException; }
            set
            {
                // Stores the user text without touching the user rights text.
                _transceiverReaderException_TransceiverReaderUserException = value;
                // Notifies with the user property name, the last entry of the transceiver reader
                // region.
                Changed(nameof(TransceiverReaderException_TransceiverReaderUserException));
            }
        }

        #endregion

        #endregion

        #region Business Logic

        #region Argument Validations

        /// <summary>
        /// Base validation text; it sits outside the nested parameters region but in the same
        /// argument validations region.
        /// </summary>
        [DefaultValue("An error related to the validation property occurred")]
        public string ValidationPropertyBaseException
        {
            // Plain read of the validation base field.
            get { return _validationPropertyBaseException; }
            set
            {
                // Stores the validation text as given.
                _validationPropertyBaseException = value;
                // Notifies with "ValidationPropertyBaseException", which has no underscore prefix,
                // unlike most other names here.
                Changed(nameof(ValidationPropertyBaseException));
            }
        }

        #region Parameters Validations

        /// <summary>
        /// Default message for a parameter that could not be stored.
        /// </summary>
        [DefaultValue("An error occurred while storing the parameter")]
        public string ParametersBaseException_ParameterNotStoredException
        {
            // Plain read of the parameter-not-stored field.
            get { return _parametersBaseException_ParameterNotStoredException; }
            set
            {
                // Stores the text; this entry and the general parameters entry below keep separate
                // fields.
                _parametersBaseException_ParameterNotStoredException = value;
                // Notifies with the parameter-not-stored property name.
                Changed(nameof(ParametersBaseException_ParameterNotStoredException));
            }
        }

        /// <summary>
        /// General parameters text, declared after its more specific entry; the declaration order
        /// has no effect on behaviour.
        /// </summary>
        [DefaultValue("An error related to parameters occurred")]
        public string ParametersBaseException
        {
            // Plain read of the general parameters field.
            get { return _parametersBaseException; }
            set
            {
                // Stores the general parameters text.
                _parametersBaseException = value;
                // Notifies with "ParametersBaseException".
                Changed(nameof(ParametersBaseException));
            }
        }

        #endregion

        #endregion

        #region Programming

        /// <summary>
        /// Default message for an AA-Key type that cannot be programmed; the key type name is used
        /// as it stands.
        /// </summary>
        [DefaultValue("An error occurred because the AA-Key type is not valid to be programmed")]
        public string ProgrammingBaseException_ProgrammingAAKeyTypeNotValidToBeProgrammedException
        {
            // Plain read of the AA-Key field.
            get { return _programmingBaseException_ProgrammingAAKeyTypeNotValidToBeProgrammedException; }
            set
            {
                // Stores the AA-Key text.
                _programmingBaseException_ProgrammingAAKeyTypeNotValidToBeProgrammedException = value;
                // Notifies with the AA-Key property name.
                Changed(nameof(ProgrammingBaseException_ProgrammingAAKeyTypeNotValidToBeProgrammedException));
            }
        }

        /// <summary>
        /// Default message for a C-Key type that cannot be programmed.
        /// </summary>
        [DefaultValue("An error occurred because the C-Key type is not valid to be programmed")]
        public string ProgrammingBaseException_ProgrammingCKeyTypeNotValidToBeProgrammedException
        {
            // Plain read of the C-Key field, independent of the AA-Key field.
            get { return _programmingBaseException_ProgrammingCKeyTypeNotValidToBeProgrammedException; }
            set
            {
                // Stores the C-Key text.
                _programmingBaseException_ProgrammingCKeyTypeNotValidToBeProgrammedException = value;
                // Notifies with the C-Key property name.
                Changed(nameof(ProgrammingBaseException_ProgrammingCKeyTypeNotValidToBeProgrammedException));
            }
        }

        /// <summary>
        /// Default message for a cylinder side that is not valid.
        /// </summary>
        [DefaultValue("An error occurred because the cylinder side is not valid")]
        public string ProgrammingBaseException_ProgrammingCylinderSideNotValidException
        {
            // Plain read of the cylinder side field.
            get { return _programmingBaseException_ProgrammingCylinderSideNotValidException; }
            set
            {
                // Stores the cylinder side text.
                _programmingBaseException_ProgrammingCylinderSideNotValidException = value;
                // Notifies with the cylinder side property name.
                Changed(nameof(ProgrammingBaseException_ProgrammingCylinderSideNotValidException));
            }
        }

        /// <summary>
        /// Default message for cylinder sides with different CLIQ group identities; unlike most
        /// names, this property has no Exception suffix.
        /// </summary>
        [DefaultValue("An error occurred because the cylinder sides have different CLIQ group identities")]
        public string ProgrammingBaseException_ProgrammingCylinderSidesHaveDifferentCLIQGroupIdentities
        {
            // Plain read of the mismatched group identity field.
            get { return _programmingBaseException_ProgrammingCylinderSidesHaveDifferentCLIQGroupIdentities; }
            set
            {
                // Stores the mismatched group identity text.
                _programmingBaseException_ProgrammingCylinderSidesHaveDifferentCLIQGroupIdentities = value;
                // Notifies with the property name exactly as declared, without an Exception
                // suffix.
                Changed(nameof(ProgrammingBaseException_ProgrammingCylinderSidesHaveDifferentCLIQGroupIdentities));
            }
        }

        /// <summary>
        /// Default message for a downloader that was not initialised during programming.
        /// </summary>
        [DefaultValue("An error occurred while initializing the downloader")]
        public string ProgrammingBaseException_ProgrammingDownloaderNotInitializedException
        {
            // Plain read of the programming downloader field.
            get { return _programmingBaseException_ProgrammingDownloaderNotInitializedException; }
            set
            {
                // Stores the programming downloader text.
                _programmingBaseException_ProgrammingDownloaderNotInitializedException = value;
                // Notifies with the programming downloader property name; the blank line after it
                // changes nothing.
                Changed(nameof(ProgrammingBaseException_ProgrammingDownloaderNotInitializedException));

            }
        }

        /// <summary>
        /// Default message for firmware not initialised during programming.
        /// </summary>
        [DefaultValue("An error occurred while initializing the firmware")]
        public string ProgrammingBaseException_ProgrammingFirmwareNotInitializedException
        {
            // Plain read of the programming firmware field.
            get { return _programmingBaseException_ProgrammingFirmwareNotInitializedException; }
            set
            {
                // Stores the programming firmware text.
                _programmingBaseException_ProgrammingFirmwareNotInitializedException = value;
                // Notifies with the programming firmware property name.
                Changed(nameof(ProgrammingBaseException_ProgrammingFirmwareNotInitializedException));
            }
        }

        /// <summary>
        /// Default message for a list size that does not fit the element type.
        /// </summary>
        [DefaultValue("An error occurred because the list size is not valid for this type of element")]
        public string ProgrammingBaseException_ProgrammingListSizesNotValidForThisTypeOfElementException
        {
            // Plain read of the list size field.
            get { return _programmingBaseException_ProgrammingListSizesNotValidForThisTypeOfElementException; }
            set
            {
                // Stores the list size text.
                _programmingBaseException_ProgrammingListSizesNotValidForThisTypeOfElementException = value;
                // Notifies with the list size property name.
                Changed(nameof(ProgrammingBaseException_ProgrammingListSizesNotValidForThisTypeOfElementException));
            }
        }

        /// <summary>
        /// Default message for a verification that returned the wrong identity.
        /// </summary>
        [DefaultValue("An error occurred because the verification did not return the correct identity")]
        public string ProgrammingBaseException_ProgrammingVerificationNotCorrectIdentityException
        {
            // Plain read of the verification identity field.
            get { return _programmingBaseException_ProgrammingVerificationNotCorrectIdentityException; }
            set
            {
                // Stores the verification identity text.
                _programmingBaseException_ProgrammingVerificationNotCorrectIdentityException = value;
                // Notifies with the verification identity property name.
                Changed(nameof(ProgrammingBaseException_ProgrammingVerificationNotCorrectIdentityException));
            }
        }

        /// <summary>
        /// Default message for a verification outside functional mode.
        /// </summary>
        [DefaultValue("An error occurred because the verification is not in functional mode")]
        public string ProgrammingBaseException_ProgrammingVerificationNotInFunctionalModeException
        {
            // Plain read of the functional mode field.
            get { return _programmingBaseException_ProgrammingVerificationNotInFunctionalModeException; }
            set
            {
                // Stores the functional mode text.
                _programmingBaseException_ProgrammingVerificationNotInFunctionalModeException = value;
                // Notifies with the functional mode property name.
                Changed(nameof(ProgrammingBaseException_ProgrammingVerificationNotInFunctionalModeException));
            }
        }

        /// <summary>
        /// Default message for a failed programming abort.
        /// </summary>
        [DefaultValue("An error occurred while aborting the programming")]
        public string ProgrammingBaseException_ProgrammingAbortException
        {
            // Plain read of the abort field.
            get { return _programmingBaseException_ProgrammingAbortException; }
            set
            {
                // Stores the abort text.
                _programmingBaseException_ProgrammingAbortException = value;
                // Notifies with the abort property name.
                Changed(nameof(ProgrammingBaseException_ProgrammingAbortException));
            }
        }

        /// <summary>
        /// Default message for a failed element change.
        /// </summary>
        [DefaultValue("An error occurred while changing the element")]
        public string ProgrammingBaseException_ProgrammingChangeElementException
        {
            // Plain read of the change element field.
            get { return _programmingBaseException_ProgrammingChangeElementException; }
            set
            {
                // Stores the change element text.
                _programmingBaseException_ProgrammingChangeElementException = value;
                // Notifies with the change element property name.
                Changed(nameof(ProgrammingBaseException_ProgrammingChangeElementException));
            }
        }

        /// <summary>
        /// Default message for a failed retry.
        /// </summary>
        [DefaultValue("An error occurred while retrying")]
        public string ProgrammingBaseException_ProgrammingRetryException
        {
            // Plain read of the retry field.
            get { return _programmingBaseException_ProgrammingRetryException; }
            set
            {
                // Stores the retry text.
                _programmingBaseException_ProgrammingRetryException = value;
                // Notifies with the retry property name.
                Changed(nameof(ProgrammingBaseException_ProgrammingRetryException));
            }
        }

        /// <summary>
        /// Default message for a failed skip.
        /// </summary>
        [DefaultValue("An error occurred while skipping")]
        public string ProgrammingBaseException_ProgrammingSkipException
        {
            // Plain read of the skip field.
            get { return _programmingBaseException_ProgrammingSkipException; }
            set
            {
                // Stores the skip text.
                _programmingBaseException_ProgrammingSkipException = value;
                // Notifies with the skip property name.
                Changed(nameof(ProgrammingBaseException_ProgrammingSkipException));
            }
        }

        /// <summary>
        /// General programming text, declared after all the specific programming entries.
        /// </summary>
        [DefaultValue("An error related to programming occurred")]
        public string ProgrammingBaseException
        {
            // Plain read of the general programming field.
            get { return _programmingBaseException; }
            set
            {
                // Stores the general programming text; the specific programming texts are not
                // affected.
                _programmingBaseException = value;
                // Notifies with "ProgrammingBaseException".
                Changed(nameof(ProgrammingBaseException));
            }
        }

        #endregion

        #region Application Services

        /// <summary>
        /// Default message for a key picked for hand out or in that could not be found; the first
        /// entry of the application services region.
        /// </summary>
        [DefaultValue("An error occurred because the key picked for hand out/in was not found")]
        public string ApplicationServices_PickedKeyForHandOutInNotFoundException
        {
            // Plain read of the picked key field.
            get { return _applicationServices_PickedKeyForHandOutInNotFoundException; }
            set
            {
                // Stores the picked key text.
                _applicationServices_PickedKeyForHandOutInNotFoundException = value;
                // Notifies with the picked key property name.
                Changed(nameof(ApplicationServices_PickedKeyForHandOutInNotFoundException));
            }
        }

        /// <summary>
        /// Default message for a missing context menu option.
        /// </summary>
        [DefaultValue("An error occurred because the context menu option was not found")]
        public string ApplicationServices_ContextMenuOptionNotFoundException
        {
            // Plain read of the context menu option field.
            get { return _applicationServices_ContextMenuOptionNotFoundException; }
            set
            {
                // Stores the context menu option text.
                _applicationServices_ContextMenuOptionNotFoundException = value;
                // Notifies with the context menu option property name.
                Changed(nameof(ApplicationServices_ContextMenuOptionNotFoundException));
            }
        }

        /// <summary>
        /// Default message for a missing category context option.
        /// </summary>
        [DefaultValue("An error occurred because the category context option was not found")]
        public string ApplicationServices_CategoryContextOptionNotFoundException
        {
            // Plain read of the category context option field.
            get { return _applicationServices_CategoryContextOptionNotFoundException; }
            set
            {
                // Stores the category context option text.
                _applicationServices_CategoryContextOptionNotFoundException = value;
                // Notifies with the category context option property name.
                Changed(nameof(ApplicationServices_CategoryContextOptionNotFoundException));
            }
        }

        /// <summary>
        /// Default message for a category context option that cannot be turned into a string.
        /// </summary>
        [DefaultValue("An error occurred because the category context option is not translatable to string")]
        public string ApplicationServices_CategoryContextOptionNotTranslatableToStringException
        {
            // Plain read of this entry's field.
            get { return _applicationServices_CategoryContextOptionNotTranslatableToStringException; }
            set
            {
                // Stores the text.
                _applicationServices_CategoryContextOptionNotTranslatableToStringException = value;
                // Notifies with this entry's property name.
                Changed(nameof(ApplicationServices_CategoryContextOptionNotTranslatableToStringException));
            }
        }

        /// <summary>
        /// First of five context option "already restricted" entries; each one has its own field
        /// and name.
        /// </summary>
        [DefaultValue("An error occurred because the context option is already restricted by installation type")]
        public string ApplicationServices_ContextOptionAlreadyRestrictedByInstallationTypeException
        {
            // Plain read of the installation type restriction field.
            get { return _applicationServices_ContextOptionAlreadyRestrictedByInstallationTypeException; }
            set
            {
                // Stores the installation type restriction text.
                _applicationServices_ContextOptionAlreadyRestrictedByInstallationTypeException = value;
                // Notifies with the installation type restriction property name.
                Changed(nameof(ApplicationServices_ContextOptionAlreadyRestrictedByInstallationTypeException));
            }
        }

        /// <summary>
        /// Default message for a context option already restricted by system type.
        /// </summary>
        [DefaultValue("An error occurred because the context option is already restricted by system type")]
        public string ApplicationServices_ContextOptionAlreadyRestrictedBySystemTypeException
        {
            // Plain read of the system type restriction field.
            get { return _applicationServices_ContextOptionAlreadyRestrictedBySystemTypeException; }
            set
            {
                // Stores the system type restriction text.
                _applicationServices_ContextOptionAlreadyRestrictedBySystemTypeException = value;
                // Notifies with the system type restriction property name.
                Changed(nameof(ApplicationServices_ContextOptionAlreadyRestrictedBySystemTypeException));
            }
        }

        /// <summary>
        /// The default text here ends in "custom exception", while the property name says custom
        /// restriction; the attribute text is used as written.
        /// </summary>
        [DefaultValue("An error occurred because the context option is already restricted by this custom exception")]
        public string ApplicationServices_ContextOptionAlreadyRestrictedByThisCustomRestrictionException
        {
            // Plain read of the custom restriction field.
            get { return _applicationServices_ContextOptionAlreadyRestrictedByThisCustomRestrictionException; }
            set
            {
                // Stores the custom restriction text.
                _applicationServices_ContextOptionAlreadyRestrictedByThisCustomRestrictionException = value;
                // Notifies with the custom restriction property name.
                Changed(nameof(ApplicationServices_ContextOptionAlreadyRestrictedByThisCustomRestrictionException));
            }
        }

        /// <summary>
        /// Default message for a context option already restricted by user right.
        /// </summary>
        [DefaultValue("An error occurred because the context option is already restricted by user right")]
        public string ApplicationServices_ContextOptionAlreadyRestrictedByUserRightException
        {
            // Plain read of the user right restriction field.
            get { return _applicationServices_ContextOptionAlreadyRestrictedByUserRightException; }
            set
            {
                // Stores the user right restriction text.
                _applicationServices_ContextOptionAlreadyRestrictedByUserRightException = value;
                // Notifies with the user right restriction property name.
                Changed(nameof(ApplicationServices_ContextOptionAlreadyRestrictedByUserRightException));
            }
        }

        /// <summary>
        /// Default message for a context option already restricted by user type.
        /// </summary>
        [DefaultValue("An error occurred because the context option is already restricted by user type")]
        public string ApplicationServices_ContextOptionAlreadyRestrictedByUserTypeException
        {
            // Plain read of the user type restriction field.
            get { return _applicationServices_ContextOptionAlreadyRestrictedByUserTypeException; }
            set
            {
                // Stores the user type restriction text.
                _applicationServices_ContextOptionAlreadyRestrictedByUserTypeException = value;
                // Notifies with the user type restriction property name.
                Changed(nameof(ApplicationServices_ContextOptionAlreadyRestrictedByUserTypeException));
            }
        }

        /// <summary>
        /// Default message for an unsupported context option collection.
        /// </summary>
        [DefaultValue("An error occurred because the context option collection is not supported")]
        public string ApplicationServices_ContextOptionCollectionNotSupportedException
        {
            // Plain read of the unsupported collection field.
            get { return _applicationServices_ContextOptionCollectionNotSupportedException; }
            set
            {
                // Stores the unsupported collection text.
                _applicationServices_ContextOptionCollectionNotSupportedException = value;
                // Notifies with the unsupported collection property name.
                Changed(nameof(ApplicationServices_ContextOptionCollectionNotSupportedException));
            }
        }

        /// <summary>
        /// Default message for a context option that cannot be turned into a string; separate from
        /// the category variant above.
        /// </summary>
        [DefaultValue("An error occurred because the context option is not translatable to string")]
        public string ApplicationServices_ContextOptionNotTranslatableToStringException
        {
            // Plain read of this entry's field.
            get { return _applicationServices_ContextOptionNotTranslatableToStringException; }
            set
            {
                // Stores the text.
                _applicationServices_ContextOptionNotTranslatableToStringException = value;
                // Notifies with this entry's property name.
                Changed(nameof(ApplicationServices_ContextOptionNotTranslatableToStringException));
            }
        }

        /// <summary>
        /// Default message for missing restriction criteria on a context option collection.
        /// </summary>
        [DefaultValue("An error occurred because the context option restriction criteria from collection is not defined")]
        public string ApplicationServices_ContextOptionRestrictionCriteriaFromCollectionNotDefinedException
        {
            // Plain read of the restriction criteria field.
            get { return _applicationServices_ContextOptionRestrictionCriteriaFromCollectionNotDefinedException; }
            set
            {
                // Stores the restriction criteria text.
                _applicationServices_ContextOptionRestrictionCriteriaFromCollectionNotDefinedException = value;
                // Notifies with the restriction criteria property name.
                Changed(nameof(ApplicationServices_ContextOptionRestrictionCriteriaFromCollectionNotDefinedException));
            }
        }

        /// <summary>
        /// Default message for a missing context option; the default text matches the category
        /// variant's default, but the two are separate properties.
        /// </summary>
        [DefaultValue("An error occurred because the context option was not found")]
        public string ApplicationServices_ContextOptionNotFoundException
        {
            // Plain read of this entry's field.
            get { return _applicationServices_ContextOptionNotFoundException; }
            set
            {
                // Stores the text.
                _applicationServices_ContextOptionNotFoundException = value;
                // Notifies with this entry's property name.
                Changed(nameof(ApplicationServices_ContextOptionNotFoundException));
            }
        }

        /// <summary>
        /// Default message for a missing default selection item.
        /// </summary>
        [DefaultValue("An error occurred because the default selection item was not found")]
        public string ApplicationServices_DefaultSelectionsItemNotFoundException
        {
            // Plain read of the default selection field.
            get { return _applicationServices_DefaultSelectionsItemNotFoundException; }
            set
            {
                // Stores the default selection text.
                _applicationServices_DefaultSelectionsItemNotFoundException = value;
                // Notifies with the default selection property name.
                Changed(nameof(ApplicationServices_DefaultSelectionsItemNotFoundException));
            }
        }

        /// <summary>
        /// Default message for a missing fast button.
        /// </summary>
        [DefaultValue("An error occurred because the fast button was not found")]
        public string ApplicationServices_FastButtonNotFoundException
        {
            // Plain read of the fast button field.
            get { return _applicationServices_FastButtonNotFoundException; }
            set
            {
                // Stores the fast button text.
                _applicationServices_FastButtonNotFoundException = value;
                // Notifies with the fast button property name.
                Changed(nameof(ApplicationServices_FastButtonNotFoundException));
            }
        }

        /// <summary>
        /// Default message for a data model field that has already been picked; the text says
        /// "selected".
        /// </summary>
        [DefaultValue("An error occurred because the data model field is already selected")]
        public string ApplicationServices_DataModelFieldAlreadyPickedException
        {
            // Plain read of this entry's field.
            get { return _applicationServices_DataModelFieldAlreadyPickedException; }
            set
            {
                // Stores the text.
                _applicationServices_DataModelFieldAlreadyPickedException = value;
                // Notifies with this entry's property name.
                Changed(nameof(ApplicationServices_DataModelFieldAlreadyPickedException));
            }
        }

        /// <summary>
        /// Default message for a data model field that is already registered.
        /// </summary>
        [DefaultValue("An error occurred because the data model field is already registered")]
        public string ApplicationServices_DataModelFieldAlreadyRegisteredException
        {
            // Plain read of the registered field.
            get { return _applicationServices_DataModelFieldAlreadyRegisteredException; }
            set
            {
                // Stores the registered text.
                _applicationServices_DataModelFieldAlreadyRegisteredException = value;
                // Notifies with the registered property name.
                Changed(nameof(ApplicationServices_DataModelFieldAlreadyRegisteredException));
            }
        }

        /// <summary>
        /// Default message for a data model field collection that cannot be turned into a string.
        /// </summary>
        [DefaultValue("An error occurred because the data model field collection is not translatable to string")]
        public string ApplicationServices_DataModelFieldCollectionNotTranslatableToStringException
        {
            // Plain read of this entry's field.
            get { return _applicationServices_DataModelFieldCollectionNotTranslatableToStringException; }
            set
            {
                // Stores the text.
                _applicationServices_DataModelFieldCollectionNotTranslatableToStringException = value;
                // Notifies with this entry's property name.
                Changed(nameof(ApplicationServices_DataModelFieldCollectionNotTranslatableToStringException));
            }
        }

        /// <summary>
        /// Default message for a missing data model field.
        /// </summary>
        [DefaultValue("An error occurred because the data model field was not found")]
        public string ApplicationServices_DataModelFieldNotFoundException
        {
            // Plain read of this entry's field.
            get { return _applicationServices_DataModelFieldNotFoundException; }
            set
            {
                // Stores the text.
                _applicationServices_DataModelFieldNotFoundException = value;
                // Notifies with this entry's property name.
                Changed(nameof(ApplicationServices_DataModelFieldNotFoundException));
            }
        }

        /// <summary>
        /// Default message for a data model field that is out of range.
        /// </summary>
        [DefaultValue("An error occurred because the data model field is out of range")]
        public string ApplicationServices_DataModelFieldOutOfRangeException
        {
            // Plain read of the out-of-range field.
            get { return _applicationServices_DataModelFieldOutOfRangeException; }
            set
            {
                // Stores the out-of-range text.
                _applicationServices_DataModelFieldOutOfRangeException = value;
                // Notifies with the out-of-range property name.
                Changed(nameof(ApplicationServices_DataModelFieldOutOfRangeException));
            }
        }

        /// <summary>
        /// Default message for a picked field index that is not valid.
        /// </summary>
        [DefaultValue("An error occurred because the selected data model field index is not valid")]
        public string ApplicationServices_DataModelPickedFieldIndexNotValidException
        {
            // Plain read of the picked index field.
            get { return _applicationServices_DataModelPickedFieldIndexNotValidException; }
            set
            {
                // Stores the picked index text.
                _applicationServices_DataModelPickedFieldIndexNotValidException = value;
                // Notifies with the picked index property name.
                Changed(nameof(ApplicationServices_DataModelPickedFieldIndexNotValidException));
            }
        }

        /// <summary>
        /// Default message for a collection with no default generator for picked fields.
        /// </summary>
        [DefaultValue("An error occurred because the default for the selected fields generator is not defined")]
        public string ApplicationServices_DefaultPickedFieldsGeneratorNotDefinedForCollectionException
        {
            // Plain read of this entry's field.
            get { return _applicationServices_DefaultPickedFieldsGeneratorNotDefinedForCollectionException; }
            set
            {
                // Stores the text.
                _applicationServices_DefaultPickedFieldsGeneratorNotDefinedForCollectionException = value;
                // Notifies with this entry's property name.
                Changed(nameof(ApplicationServices_DefaultPickedFieldsGeneratorNotDefinedForCollectionException));
            }
        }

        /// <summary>
        /// Default message for a field already attached to a collection.
        /// </summary>
        [DefaultValue("An error occurred because the field is already attached to the collection")]
        public string ApplicationServices_FieldAlreadyAttachedToCollectionException
        {
            // Plain read of the attached field.
            get { return _applicationServices_FieldAlreadyAttachedToCollectionException; }
            set
            {
                // Stores the attached text.
                _applicationServices_FieldAlreadyAttachedToCollectionException = value;
                // Notifies with the attached property name.
                Changed(nameof(ApplicationServices_FieldAlreadyAttachedToCollectionException));
            }
        }

        /// <summary>
        /// First of five field "already restricted" entries, parallel to the context option ones
        /// but with separate fields.
        /// </summary>
        [DefaultValue("An error occurred because the field is already restricted by installation type")]
        public string ApplicationServices_FieldAlreadyRestrictedByInstallationTypeException
        {
            // Plain read of the field installation type restriction text.
            get { return _applicationServices_FieldAlreadyRestrictedByInstallationTypeException; }
            set
            {
                // Stores the text, leaving the context option counterpart unchanged.
                _applicationServices_FieldAlreadyRestrictedByInstallationTypeException = value;
                // Notifies with the field installation type property name.
                Changed(nameof(ApplicationServices_FieldAlreadyRestrictedByInstallationTypeException));
            }
        }

        /// <summary>
        /// Default message for a field already restricted by system type.
        /// </summary>
        [DefaultValue("An error occurred because the field is already restricted by system type")]
        public string ApplicationServices_FieldAlreadyRestrictedBySystemTypeException
        {
            // Plain read of this entry's field.
            get { return _applicationServices_FieldAlreadyRestrictedBySystemTypeException; }
            set
            {
                // Stores the text.
                _applicationServices_FieldAlreadyRestrictedBySystemTypeException = value;
                // Notifies with this entry's property name.
                Changed(nameof(ApplicationServices_FieldAlreadyRestrictedBySystemTypeException));
            }
        }

        /// <summary>
        /// Default message for a field already restricted by this custom restriction.
        /// </summary>
        [DefaultValue("An error occurred because the field is already restricted by this custom restriction")]
        public string ApplicationServices_FieldAlreadyRestrictedByThisCustomRestrictionException
        {
            // Plain read of this entry's field.
            get { return _applicationServices_FieldAlreadyRestrictedByThisCustomRestrictionException; }
            set
            {
                // Stores the text.
                _applicationServices_FieldAlreadyRestrictedByThisCustomRestrictionException = value;
                // Notifies with this entry's property name.
                Changed(nameof(ApplicationServices_FieldAlreadyRestrictedByThisCustomRestrictionException));
            }
        }

        /// <summary>
        /// Default message for a field already restricted by user right.
        /// </summary>
        [DefaultValue("An error occurred because the field is already restricted by user right")]
        public string ApplicationServices_FieldAlreadyRestrictedByUserRightException
        {
            // Plain read of this entry's field.
            get { return _applicationServices_FieldAlreadyRestrictedByUserRightException; }
            set
            {
                // Stores the text.
                _applicationServices_FieldAlreadyRestrictedByUserRightException = value;
                // Notifies with this entry's property name.
                Changed(nameof(ApplicationServices_FieldAlreadyRestrictedByUserRightException));
            }
        }

        /// <summary>
        /// Default message for a field already restricted by user type.
        /// </summary>
        [DefaultValue("An error occurred because the field is already restricted by user type")]
        public string ApplicationServices_FieldAlreadyRestrictedByUserTypeException
        {
            // Plain read of this entry's field.
            get { return _applicationServices_FieldAlreadyRestrictedByUserTypeException; }
            set
            {
                // Stores the text.
                _applicationServices_FieldAlreadyRestrictedByUserTypeException = value;
                // Notifies with this entry's property name.
                Changed(nameof(ApplicationServices_FieldAlreadyRestrictedByUserTypeException));
            }
        }

        /// <summary>
        /// Default message for a failure while running a field's custom restriction.
        /// </summary>
        [DefaultValue("An error occurred while executing the field custom restriction")]
        public string ApplicationServices_FieldCustomRestrictionExecutionException
        {
            // Plain read of this entry's field.
            get { return _applicationServices_FieldCustomRestrictionExecutionException; }
            set
            {
                // Stores the text.
                _applicationServices_FieldCustomRestrictionExecutionException = value;
                // Notifies with this entry's property name.
                Changed(nameof(ApplicationServices_FieldCustomRestrictionExecutionException));
            }
        }

        /// <summary>
        /// Default message for missing restriction criteria on a field collection.
        /// </summary>
        [DefaultValue("An error occurred because the field restriction criteria from the collection is not defined")]
        public string ApplicationServices_FieldRestrictionCriteriaFromCollectionNotDefinedException
        {
            // Plain read of this entry's field.
            get { return _applicationServices_FieldRestrictionCriteriaFromCollectionNotDefinedException; }
            set
            {
                // Stores the text.
                _applicationServices_FieldRestrictionCriteriaFromCollectionNotDefinedException = value;
                // Notifies with this entry's property name.
                Changed(nameof(ApplicationServices_FieldRestrictionCriteriaFromCollectionNotDefinedException));
            }
        }

        /// <summary>
        /// Default message for a picked data model field that could not be found.
        /// </summary>
        [DefaultValue("An error occurred because the selected data model field was not found")]
        public string ApplicationServices_PickedDataModelFieldNotFoundException
        {
            // Plain read of this entry's field.
            get { return _applicationServices_PickedDataModelFieldNotFoundException; }
            set
            {
                // Stores the text.
                _applicationServices_PickedDataModelFieldNotFoundException = value;
                // Notifies with this entry's property name.
                Changed(nameof(ApplicationServices_PickedDataModelFieldNotFoundException));
            }
        }

        /// <summary>
        /// Default message for an update cache for picked fields that is not valid.
        /// </summary>
        [DefaultValue("An error occurred because the update cache for picked fields is not valid")]
        public string ApplicationServices_UpdateCacheForPickedFieldsNotValidException
        {
            // Plain read of this entry's field.
            get { return _applicationServices_UpdateCacheForPickedFieldsNotValidException; }
            set
            {
                // Stores the text.
                _applicationServices_UpdateCacheForPickedFieldsNotValidException = value;
                // Notifies with this entry's property name.
                Changed(nameof(ApplicationServices_UpdateCacheForPickedFieldsNotValidException));
            }
        }

        /// <summary>
        /// First of five encryption key entries, each with its own text.
        /// </summary>
        [DefaultValue("An error occurred while setting the encryption keys")]
        public string ApplicationServices_EncryptionKeysNotSetException
        {
            // Plain read of the keys-not-set field.
            get { return _applicationServices_EncryptionKeysNotSetException; }
            set
            {
                // Stores the keys-not-set text.
                _applicationServices_EncryptionKeysNotSetException = value;
                // Notifies with the keys-not-set property name.
                Changed(nameof(ApplicationServices_EncryptionKeysNotSetException));
            }
        }

        /// <summary>
        /// The part in brackets in the default text names which get operation failed; here it is
        /// functionality.
        /// </summary>
        [DefaultValue("An error occurred while getting the encryption keys (functionality)")]
        public string ApplicationServices_EncryptionKeysGetFunctionalityException
        {
            // Plain read of the functionality field.
            get { return _applicationServices_EncryptionKeysGetFunctionalityException; }
            set
            {
                // Stores the functionality text.
                _applicationServices_EncryptionKeysGetFunctionalityException = value;
                // Notifies with the functionality property name.
                Changed(nameof(ApplicationServices_EncryptionKeysGetFunctionalityException));
            }
        }

        /// <summary>
        /// Default message for the generic information variant.
        /// </summary>
        [DefaultValue("An error occurred while getting the encryption keys (generic information)")]
        public string ApplicationServices_EncryptionKeysGetGenericInformationException
        {
            // Plain read of the generic information field.
            get { return _applicationServices_EncryptionKeysGetGenericInformationException; }
            set
            {
                // Stores the generic information text.
                _applicationServices_EncryptionKeysGetGenericInformationException = value;
                // Notifies with the generic information property name.
                Changed(nameof(ApplicationServices_EncryptionKeysGetGenericInformationException));
            }
        }

        /// <summary>
        /// Default message for the launcher source information variant.
        /// </summary>
        [DefaultValue("An error occurred while getting the encryption keys (launcher source information)")]
        public string ApplicationServices_EncryptionKeysGetLauncherSourceInformationException
        {
            // Plain read of the launcher source field.
            get { return _applicationServices_EncryptionKeysGetLauncherSourceInformationException; }
            set
            {
                // Stores the launcher source text.
                _applicationServices_EncryptionKeysGetLauncherSourceInformationException = value;
                // Notifies with the launcher source property name.
                Changed(nameof(ApplicationServices_EncryptionKeysGetLauncherSourceInformationException));
            }
        }

        /// <summary>
        /// Default message for the secure firmware KFW information variant; KFW is used as written.
        /// </summary>
        [DefaultValue("An error occurred while getting the encryption keys (secure firmware KFW information)")]
        public string ApplicationServices_EncryptionKeysGetSecureFirmwareKFwInformationException
        {
            // Plain read of this entry's field.
            get { return _applicationServices_EncryptionKeysGetSecureFirmwareKFwInformationException; }
            set
            {
                // Stores the text.
                _applicationServices_EncryptionKeysGetSecureFirmwareKFwInformationException = value;
                // Notifies with this entry's property name.
                Changed(nameof(ApplicationServices_EncryptionKeysGetSecureFirmwareKFwInformationException));
            }
        }

        /// <summary>
        /// First of three SuperlockWinForKeybank header entries; its default text mentions only the
        /// header.
        /// </summary>
        [DefaultValue("An error occurred while reading the header")]
        public string ApplicationServices_SuperlockWinForKeybankHeaderCannotBeReadException
        {
            // Plain read of the header read field.
            get { return _applicationServices_SuperlockWinForKeybankHeaderCannotBeReadException; }
            set
            {
                // Stores the header read text.
                _applicationServices_SuperlockWinForKeybankHeaderCannotBeReadException = value;
                // Notifies with the header read property name.
                Changed(nameof(ApplicationServices_SuperlockWinForKeybankHeaderCannotBeReadException));
            }
        }

        /// <summary>
        /// Default message for header first bytes that are not valid.
        /// </summary>
        [DefaultValue("An error occurred because the first picked bytes are not valid")]
        public string ApplicationServices_SuperlockWinForKeybankHeaderFirstBytesNotValidException
        {
            // Plain read of the first bytes field.
            get { return _applicationServices_SuperlockWinForKeybankHeaderFirstBytesNotValidException; }
            set
            {
                // Stores the first bytes text.
                _applicationServices_SuperlockWinForKeybankHeaderFirstBytesNotValidException = value;
                // Notifies with the first bytes property name.
                Changed(nameof(ApplicationServices_SuperlockWinForKeybankHeaderFirstBytesNotValidException));
            }
        }

        /// <summary>
        /// Default message for header last bytes that are not valid; the last entry in this class
        /// part.
        /// </summary>
        [DefaultValue("An error occurred because the last header bytes are not valid")]
        public string ApplicationServices_SuperlockWinForKeybankHeaderLastBytesNotValidException
        {
            // Plain read of the last bytes field.
            get { return _applicationServices_SuperlockWinForKeybankHeaderLastBytesNotValidException; }
            set
            {
                // Stores the last bytes text.
                _applicationServices_SuperlockWinForKeybankHeaderLastBytesNotValidException = value;
                // Notifies with the last bytes property name, keeping the same assign-then-notify
                // order as every setter above.
                Changed(nameof(ApplicationServices_SuperlockWinForKeybankHeaderLastBytesNotValidException));
            }
        }

        #endregion

        #endregion
    }
}
