/*
 * Stores the user-facing error texts for entity operations as string properties of
 * StringGroup_CustomExceptions. The texts cover electronic products, firmwares and their binary
 * data, installations, key accesses, key groups, electronic and mechanical keys, local and remote
 * PDs, mechanical positions, contact information and systems. Every getter returns a per-instance
 * backing field. Every setter writes that field and then calls Changed with the property's own
 * name as a string literal. The DefaultValue attribute on each property only records the English
 * sentence as metadata and assigns nothing by itself. Because each value lives in an instance
 * field, two instances of the class hold independent message sets.
 */
using System.ComponentModel;

namespace Strings.SpecificStringGroups
{
    public partial class StringGroup_CustomExceptions : StringGroupBase
    {

        /// <summary>
        /// DefaultValueAttribute from System.ComponentModel keeps this sentence as metadata that
        /// reflection, designers or serializers can read. The getter below never falls back to it,
        /// so until something assigns the property, it returns whatever the field already holds.
        /// </summary>
        [DefaultValue("The cylinder motor driver is not valid")]
        public string EntityException_ElectronicProductsCylinderMotorDriverNotValidException
        {
            // The getter returns the stored field with no null or empty handling. A caller
            // building an exception message gets exactly what the last assignment, or the field's
            // initial value, left there.
            get
            {
                return _entityException_ElectronicProductsCylinderMotorDriverNotValidException;
            }
            // The setter accepts any string, including null or empty, and does not compare it with
            // the current value. For example, assigning "X" twice stores "X" twice and calls
            // Changed twice.
            set
            {
                // The field is written before Changed runs. Any code that Changed sets off and
                // that reads this property through the getter therefore already sees the new text
                // rather than the old one.
                _entityException_ElectronicProductsCylinderMotorDriverNotValidException = value;
                // This literal must stay character-for-character equal to the property name,
                // because the compiler does not check an ordinary string. If the property is
                // renamed and the literal is not, Changed receives a name that no property
                // carries.
                Changed("EntityException_ElectronicProductsCylinderMotorDriverNotValidException");
            }
        }

        /// <summary>
        /// The downloader, binary, creation-mode, product-type, firmware-type and remote PD options
        /// properties that follow are all "not valid" texts for electronic products. Each one has
        /// its own field, so rewording one leaves the others untouched.
        /// </summary>
        [DefaultValue("The downloader type is not valid")]
        public string EntityException_ElectronicProductsDownloaderTypeNotValidException
        {
            get
            {
                return _entityException_ElectronicProductsDownloaderTypeNotValidException;
            }
            set
            {
                _entityException_ElectronicProductsDownloaderTypeNotValidException = value;
                // Worked example: assigning "Bad downloader" stores that text and calls
                // Changed("EntityException_ElectronicProductsDownloaderTypeNotValidException")
                // once. The getter then returns "Bad downloader" until the next assignment.
                Changed("EntityException_ElectronicProductsDownloaderTypeNotValidException");
            }
        }

        /// <summary>
        /// For the English text to become the stored value, some code has to read this attribute
        /// and pass its value through the setter. Doing so also calls Changed for that property,
        /// exactly as an ordinary assignment would.
        /// </summary>
        [DefaultValue("The binary type is not valid")]
        public string EntityException_ElectronicProductsBinaryTypeNotValidException
        {
            get
            {
                return _entityException_ElectronicProductsBinaryTypeNotValidException;
            }
            set
            {
                _entityException_ElectronicProductsBinaryTypeNotValidException = value;
                Changed("EntityException_ElectronicProductsBinaryTypeNotValidException");
            }
        }

        /// <summary>
        /// Every default sentence in this file is fixed text with no composite-format placeholders.
        /// A caller using one of these texts has no slot for values such as the offending mode or
        /// identifier.
        /// </summary>
        [DefaultValue("The creation mode is not valid")]
        public string EntityException_ElectronicProductsCreationModeNotValidException
        {
            get
            {
                return _entityException_ElectronicProductsCreationModeNotValidException;
            }
            set
            {
                _entityException_ElectronicProductsCreationModeNotValidException = value;
                Changed("EntityException_ElectronicProductsCreationModeNotValidException");
            }
        }

        /// <summary>
        /// This is the general product-type text. The more specific firmware, binary and downloader
        /// type texts are separate properties, so a caller chooses the one matching the value that
        /// failed validation.
        /// </summary>
        [DefaultValue("The electronic product type is not valid")]
        public string EntityException_ElectronicProductsTypeNotValidException
        {
            get
            {
                return _entityException_ElectronicProductsTypeNotValidException;
            }
            set
            {
                _entityException_ElectronicProductsTypeNotValidException = value;
                Changed("EntityException_ElectronicProductsTypeNotValidException");
            }
        }

        /// <summary>
        /// Firmware type validation for an electronic product has its own property here, apart from
        /// the firmware entity messages further down. Changing one text does not change the other.
        /// </summary>
        [DefaultValue("The firmware type is not valid")]
        public string EntityException_ElectronicProductsFirmwareTypeNotValidException
        {
            get
            {
                return _entityException_ElectronicProductsFirmwareTypeNotValidException;
            }
            set
            {
                _entityException_ElectronicProductsFirmwareTypeNotValidException = value;
                Changed("EntityException_ElectronicProductsFirmwareTypeNotValidException");
            }
        }

        /// <summary>
        /// The remote PD options type text is separate from the remote PD type text near the system
        /// messages. Each has its own field and its own Changed key.
        /// </summary>
        [DefaultValue("The remote PD options type is not valid")]
        public string EntityException_ElectronicProductsRemotePDOptionsTypeNotValidException
        {
            get
            {
                return _entityException_ElectronicProductsRemotePDOptionsTypeNotValidException;
            }
            set
            {
                _entityException_ElectronicProductsRemotePDOptionsTypeNotValidException = value;
                Changed("EntityException_ElectronicProductsRemotePDOptionsTypeNotValidException");
            }
        }

        /// <summary>
        /// The singular "ElectronicProduct" in this name, unlike the plural prefix of its
        /// neighbours, is part of the key passed to Changed. It has to be kept exactly as written
        /// for the key to match the property.
        /// </summary>
        [DefaultValue("The electronic product was not found")]
        public string EntityException_ElectronicProductNotFoundException
        {
            get
            {
                return _entityException_ElectronicProductNotFoundException;
            }
            set
            {
                _entityException_ElectronicProductNotFoundException = value;
                Changed("EntityException_ElectronicProductNotFoundException");
            }
        }

        /// <summary>
        /// Counting products by type has a dedicated failure text, separate from the create, delete
        /// and update texts. A failed count can therefore be reported without reusing an operation
        /// message.
        /// </summary>
        [DefaultValue("An error occurred while counting the electronic products by type")]
        public string EntityException_ElectronicProductsCountElectronicProductsByTypeException
        {
            get
            {
                return _entityException_ElectronicProductsCountElectronicProductsByTypeException;
            }
            set
            {
                _entityException_ElectronicProductsCountElectronicProductsByTypeException = value;
                Changed("EntityException_ElectronicProductsCountElectronicProductsByTypeException");
            }
        }

        /// <summary>
        /// The create, delete and update failures that follow each have their own property and
        /// field. The caller picks the message by operation, and each setter notifies only under
        /// its own name.
        /// </summary>
        [DefaultValue("An error occurred while creating the electronic product")]
        public string EntityException_ElectronicProductsNotCreatedException
        {
            get
            {
                return _entityException_ElectronicProductsNotCreatedException;
            }
            set
            {
                _entityException_ElectronicProductsNotCreatedException = value;
                Changed("EntityException_ElectronicProductsNotCreatedException");
            }
        }

        /// <summary>
        /// The delete failure text follows the same field-then-Changed pattern. Assigning it
        /// affects nothing but this property's field.
        /// </summary>
        [DefaultValue("An error occurred while deleting the electronic product")]
        public string EntityException_ElectronicProductsNotDeletedException
        {
            get
            {
                return _entityException_ElectronicProductsNotDeletedException;
            }
            set
            {
                _entityException_ElectronicProductsNotDeletedException = value;
                Changed("EntityException_ElectronicProductsNotDeletedException");
            }
        }

        /// <summary>
        /// This is the generic update failure. The assignment-specific update failure further down
        /// is a different property, so replacing this text does not reword that one.
        /// </summary>
        [DefaultValue("An error occurred while updating the electronic product")]
        public string EntityException_ElectronicProductsNotUpdatedException
        {
            get
            {
                return _entityException_ElectronicProductsNotUpdatedException;
            }
            set
            {
                _entityException_ElectronicProductsNotUpdatedException = value;
                Changed("EntityException_ElectronicProductsNotUpdatedException");
            }
        }

        /// <summary>
        /// This reports that the previous version of an electronic product could not be found. Its
        /// key in Changed uses "LastVersion" even though the English sentence says "previous".
        /// </summary>
        [DefaultValue("The previous electronic product version was not found")]
        public string EntityException_ElectronicProductsLastVersionNotFoundException
        {
            get
            {
                return _entityException_ElectronicProductsLastVersionNotFoundException;
            }
            set
            {
                _entityException_ElectronicProductsLastVersionNotFoundException = value;
                Changed("EntityException_ElectronicProductsLastVersionNotFoundException");
            }
        }

        /// <summary>
        /// Unlike the generic update failure above, this text gives a reason: the product is
        /// already assigned as a preselected electronic product. The two are kept as distinct
        /// properties so callers can tell the cases apart.
        /// </summary>
        [DefaultValue("An error occurred while updating the electronic product because it is already assigned as a preselected electronic product")]
        public string EntityException_ElectronicProductNotUpdatedIsAssignedException
        {
            get
            {
                return _entityException_ElectronicProductNotUpdatedIsAssignedException;
            }
            set
            {
                _entityException_ElectronicProductNotUpdatedIsAssignedException = value;
                Changed("EntityException_ElectronicProductNotUpdatedIsAssignedException");
            }
        }

        /// <summary>
        /// The firmware messages start here: counting by type, then create, delete, not found and
        /// update. Each setter passes its own exact property name to Changed.
        /// </summary>
        [DefaultValue("An error occurred while counting the firmwares by type")]
        public string EntityException_FirmwaresFirmwaresByTypeException
        {
            get
            {
                return _entityException_FirmwaresFirmwaresByTypeException;
            }
            set
            {
                _entityException_FirmwaresFirmwaresByTypeException = value;
                Changed("EntityException_FirmwaresFirmwaresByTypeException");
            }
        }

        /// <summary>
        /// As with every property in this file, the stored value replaces the previous one
        /// outright. No history of earlier texts is kept.
        /// </summary>
        [DefaultValue("An error occurred while creating the firmware")]
        public string EntityException_FirmwaresNotCreatedException
        {
            get
            {
                return _entityException_FirmwaresNotCreatedException;
            }
            set
            {
                _entityException_FirmwaresNotCreatedException = value;
                Changed("EntityException_FirmwaresNotCreatedException");
            }
        }

        [DefaultValue("An error occurred while deleting the firmware")]
        public string EntityException_FirmwaresNotDeletedException
        {
            get
            {
                return _entityException_FirmwaresNotDeletedException;
            }
            set
            {
                _entityException_FirmwaresNotDeletedException = value;
                Changed("EntityException_FirmwaresNotDeletedException");
            }
        }

        /// <summary>
        /// Not-found for firmware uses the singular "Firmware" prefix while its create, delete and
        /// update neighbours use "Firmwares". Both spellings are part of the Changed keys as they
        /// stand.
        /// </summary>
        [DefaultValue("The firmware was not found")]
        public string EntityException_FirmwareNotFoundException
        {
            get
            {
                return _entityException_FirmwareNotFoundException;
            }
            set
            {
                _entityException_FirmwareNotFoundException = value;
                Changed("EntityException_FirmwareNotFoundException");
            }
        }

        /// <summary>
        /// The firmware update failure here is the generic one. The already-assigned case has its
        /// own property after the binary data and version messages.
        /// </summary>
        [DefaultValue("An error occurred while updating the firmware")]
        public string EntityException_FirmwaresNotUpdatedException
        {
            get
            {
                return _entityException_FirmwaresNotUpdatedException;
            }
            set
            {
                _entityException_FirmwaresNotUpdatedException = value;
                Changed("EntityException_FirmwaresNotUpdatedException");
            }
        }

        /// <summary>
        /// The binary data of a firmware has its own create, delete, not-found and update texts,
        /// distinct from the firmware record's texts. This lets a failure on the binary content be
        /// reported separately.
        /// </summary>
        [DefaultValue("An error occurred while creating the firmware binary data")]
        public string EntityException_FirmwaresBinaryDataNotCreatedException
        {
            get
            {
                return _entityException_FirmwaresBinaryDataNotCreatedException;
            }
            set
            {
                _entityException_FirmwaresBinaryDataNotCreatedException = value;
                Changed("EntityException_FirmwaresBinaryDataNotCreatedException");
            }
        }

        [DefaultValue("An error occurred while deleting the firmware binary data")]
        public string EntityException_FirmwaresBinaryDataNotDeletedException
        {
            get
            {
                return _entityException_FirmwaresBinaryDataNotDeletedException;
            }
            set
            {
                _entityException_FirmwaresBinaryDataNotDeletedException = value;
                Changed("EntityException_FirmwaresBinaryDataNotDeletedException");
            }
        }

        /// <summary>
        /// The getter returns the current field value for the binary-data not-found message with no
        /// substitution or formatting applied.
        /// </summary>
        [DefaultValue("The firmware binary data was not found")]
        public string EntityException_FirmwaresBinaryDataNotFoundException
        {
            get
            {
                return _entityException_FirmwaresBinaryDataNotFoundException;
            }
            set
            {
                _entityException_FirmwaresBinaryDataNotFoundException = value;
                Changed("EntityException_FirmwaresBinaryDataNotFoundException");
            }
        }

        /// <summary>
        /// This completes the four binary-data operation texts. Each writes its field and then
        /// calls Changed with its own name.
        /// </summary>
        [DefaultValue("An error occurred while updating the firmware binary data")]
        public string EntityException_FirmwaresBinaryDataNotUpdatedException
        {
            get
            {
                return _entityException_FirmwaresBinaryDataNotUpdatedException;
            }
            set
            {
                _entityException_FirmwaresBinaryDataNotUpdatedException = value;
                Changed("EntityException_FirmwaresBinaryDataNotUpdatedException");
            }
        }

        /// <summary>
        /// The property name speaks of a last minor version, while the stored default sentence says
        /// "last version". Callers reach it by the property name, and Changed is keyed on that same
        /// name.
        /// </summary>
        [DefaultValue("The firmware last version was not found")]
        public string EntityException_FirmwaresLastMinorVersionNotFoundException
        {
            get
            {
                return _entityException_FirmwaresLastMinorVersionNotFoundException;
            }
            set
            {
                _entityException_FirmwaresLastMinorVersionNotFoundException = value;
                Changed("EntityException_FirmwaresLastMinorVersionNotFoundException");
            }
        }

        /// <summary>
        /// This text is for updating a firmware that is already assigned to an electronic product.
        /// It mirrors the electronic product message about being assigned as preselected.
        /// </summary>
        [DefaultValue("An error occurred while updating the firmware because it is already assigned to an electronic product")]
        public string EntityException_FirmwareNotUpdatedIsAssignedException
        {
            get
            {
                return _entityException_FirmwareNotUpdatedIsAssignedException;
            }
            set
            {
                _entityException_FirmwareNotUpdatedIsAssignedException = value;
                Changed("EntityException_FirmwareNotUpdatedIsAssignedException");
            }
        }

        /// <summary>
        /// This text concerns access to an element without system context rather than an entity
        /// operation. Its getter and setter nonetheless follow the same field-then-Changed pattern.
        /// </summary>
        [DefaultValue("It is not possible to access the element without system context")]
        public string EntityException_AccessToElementWithoutSystemContextNotAllowedException
        {
            get
            {
                return _entityException_AccessToElementWithoutSystemContextNotAllowedException;
            }
            set
            {
                _entityException_AccessToElementWithoutSystemContextNotAllowedException = value;
                Changed("EntityException_AccessToElementWithoutSystemContextNotAllowedException");
            }

        }

        /// <summary>
        /// The historical program type and Hand Out/In key type validation texts follow. Each is an
        /// independent field with its own notification key.
        /// </summary>
        [DefaultValue("The historical program type is not valid")]
        public string EntityException_HistoricalProgramTypeNotValidException
        {
            get
            {
                return _entityException_HistoricalProgramTypeNotValidException;
            }
            set
            {
                _entityException_HistoricalProgramTypeNotValidException = value;
                Changed("EntityException_HistoricalProgramTypeNotValidException");
            }
        }

        [DefaultValue("The Hand Out/In key type is not valid")]
        public string EntityException_HandOutInKeyTypeNotValidException
        {
            get
            {
                return _entityException_HandOutInKeyTypeNotValidException;
            }
            set
            {
                _entityException_HandOutInKeyTypeNotValidException = value;
                Changed("EntityException_HandOutInKeyTypeNotValidException");
            }
        }

        /// <summary>
        /// The installation messages cover not found, invalid type, one shared create-or-update
        /// failure and two checks made when reading from a file.
        /// </summary>
        [DefaultValue("The installation was not found")]
        public string EntityException_InstallationNotFoundException
        {
            get
            {
                return _entityException_InstallationNotFoundException;
            }
            set
            {
                _entityException_InstallationNotFoundException = value;
                Changed("EntityException_InstallationNotFoundException");
            }
        }


        [DefaultValue("The installation type is not valid")]
        public string EntityException_InstallationTypeNotValidException
        {
            get
            {
                return _entityException_InstallationTypeNotValidException;
            }
            set
            {
                _entityException_InstallationTypeNotValidException = value;
                Changed("EntityException_InstallationTypeNotValidException");
            }
        }


        /// <summary>
        /// Create and update share this one text. A caller using it cannot tell from the message
        /// alone which of the two operations failed.
        /// </summary>
        [DefaultValue("An error occurred while creating or updating the installation")]
        public string EntityException_InstallationNotCreatedOrUpdatedException
        {
            get
            {
                return _entityException_InstallationNotCreatedOrUpdatedException;
            }
            set
            {
                _entityException_InstallationNotCreatedOrUpdatedException = value;
                Changed("EntityException_InstallationNotCreatedOrUpdatedException");
            }
        }


        /// <summary>
        /// This is the file-based installation type check. The master installation check right
        /// after it has a separate text, so the two failures stay distinguishable.
        /// </summary>
        [DefaultValue("An error occurred while checking the installation type from file")]
        public string EntityException_InstallationTypeByAACompanyCodeFromFileException
        {
            get
            {
                return _entityException_InstallationTypeByAACompanyCodeFromFileException;
            }
            set
            {
                _entityException_InstallationTypeByAACompanyCodeFromFileException = value;
                Changed("EntityException_InstallationTypeByAACompanyCodeFromFileException");
            }
        }


        /// <summary>
        /// The setter for the master installation file check stores the text and then notifies
        /// under this property's exact name, the same as every other property here.
        /// </summary>
        [DefaultValue("An error occurred while checking the master installation type from file")]
        public string EntityException_MasterInstallationTypeFromFileException
        {
            get
            {
                return _entityException_MasterInstallationTypeFromFileException;
            }
            set
            {
                _entityException_MasterInstallationTypeFromFileException = value;
                Changed("EntityException_MasterInstallationTypeFromFileException");
            }
        }

        /// <summary>
        /// The key access messages start here: key type and mode validation, then a text for
        /// operations that are not implemented. The three share no state except the owning
        /// instance.
        /// </summary>
        [DefaultValue("The key type is not valid")]
        public string EntityException_KeyAccessesKeyTypeNotValidException
        {
            get
            {
                return _entityException_KeyAccessesKeyTypeNotValidException;
            }
            set
            {
                _entityException_KeyAccessesKeyTypeNotValidException = value;
                Changed("EntityException_KeyAccessesKeyTypeNotValidException");
            }
        }
        [DefaultValue("The mode is not valid")]
        public string EntityException_KeyAccessesModeNotValidException
        {
            get
            {
                return _entityException_KeyAccessesModeNotValidException;
            }
            set
            {
                _entityException_KeyAccessesModeNotValidException = value;
                Changed("EntityException_KeyAccessesModeNotValidException");
            }
        }

        /// <summary>
        /// The stored default for this property speaks of an error while implementing the
        /// operation. Callers select it through the property name, which is also the Changed key.
        /// </summary>
        [DefaultValue("An error occurred while implementing the operation")]
        public string EntityException_KeyAccessesOperationNotImplementedException
        {
            get
            {
                return _entityException_KeyAccessesOperationNotImplementedException;
            }
            set
            {
                _entityException_KeyAccessesOperationNotImplementedException = value;
                Changed("EntityException_KeyAccessesOperationNotImplementedException");
            }
        }
        /// <summary>
        /// The key group messages cover invalid type, update, create, delete and not found. Each
        /// has a dedicated field, so rewording one leaves the rest unchanged.
        /// </summary>
        [DefaultValue("The key group type is not valid")]
        public string EntityException_KeyGroupTypeNotValidException
        {
            get
            {
                return _entityException_KeyGroupTypeNotValidException;
            }
            set
            {
                _entityException_KeyGroupTypeNotValidException = value;
                Changed("EntityException_KeyGroupTypeNotValidException");
            }
        }

        [DefaultValue("An error occurred while updating the key group")]
        public string EntityException_KeyGroupNotUpdatedException
        {
            get
            {
                return _entityException_KeyGroupNotUpdatedException;
            }
            set
            {
                _entityException_KeyGroupNotUpdatedException = value;
                Changed("EntityException_KeyGroupNotUpdatedException");
            }
        }

        /// <summary>
        /// The key group create failure stores and notifies in the same order as every property
        /// here: the field first, then Changed.
        /// </summary>
        [DefaultValue("An error occurred while creating the key group")]
        public string EntityException_KeyGroupNotCreatedException
        {
            get
            {
                return _entityException_KeyGroupNotCreatedException;
            }
            set
            {
                _entityException_KeyGroupNotCreatedException = value;
                Changed("EntityException_KeyGroupNotCreatedException");
            }
        }

        [DefaultValue("An error occurred while deleting the key group")]
        public string EntityException_KeyGroupNotDeletedException
        {
            get
            {
                return _entityException_KeyGroupNotDeletedException;
            }
            set
            {
                _entityException_KeyGroupNotDeletedException = value;
                Changed("EntityException_KeyGroupNotDeletedException");
            }
        }

        /// <summary>
        /// The key group not-found text is read back verbatim by the getter. If nothing has
        /// assigned it, the getter yields the field's initial value rather than the attribute's
        /// sentence.
        /// </summary>
        [DefaultValue("The key group was not found")]
        public string EntityException_KeyGroupNotFoundException
        {
            get
            {
                return _entityException_KeyGroupNotFoundException;
            }
            set
            {
                _entityException_KeyGroupNotFoundException = value;
                Changed("EntityException_KeyGroupNotFoundException");
            }
        }


        /// <summary>
        /// The electronic key messages cover delete, update, create, invalid type and not found.
        /// They are separate from the mechanical key messages further down.
        /// </summary>
        [DefaultValue("An error occurred while deleting the electronic key")]
        public string EntityException_ElectronicKeyNotDeletedException
        {
            get
            {
                return _entityException_ElectronicKeyNotDeletedException;
            }
            set
            {
                _entityException_ElectronicKeyNotDeletedException = value;
                Changed("EntityException_ElectronicKeyNotDeletedException");
            }
        }

        [DefaultValue("An error occurred while updating the electronic key")]
        public string EntityException_ElectronicKeyNotUpdatedException
        {
            get
            {
                return _entityException_ElectronicKeyNotUpdatedException;
            }
            set
            {
                _entityException_ElectronicKeyNotUpdatedException = value;
                Changed("EntityException_ElectronicKeyNotUpdatedException");
            }
        }

        [DefaultValue("An error occurred while creating the electronic key")]
        public string EntityException_ElectronicKeyNotCreatedException
        {
            get
            {
                return _entityException_ElectronicKeyNotCreatedException;
            }
            set
            {
                _entityException_ElectronicKeyNotCreatedException = value;
                Changed("EntityException_ElectronicKeyNotCreatedException");
            }
        }

        /// <summary>
        /// Type validation for electronic keys is its own property. The key type text under key
        /// accesses and the key holder type text after this group are different fields.
        /// </summary>
        [DefaultValue("The electronic key type is not valid")]
        public string EntityException_ElectronicKeyTypeNotValidException
        {
            get
            {
                return _entityException_ElectronicKeyTypeNotValidException;
            }
            set
            {
                _entityException_ElectronicKeyTypeNotValidException = value;
                Changed("EntityException_ElectronicKeyTypeNotValidException");
            }
        }

        [DefaultValue("The electronic key was not found")]
        public string EntityException_ElectronicKeyNotFoundException
        {
            get
            {
                return _entityException_ElectronicKeyNotFoundException;
            }
            set
            {
                _entityException_ElectronicKeyNotFoundException = value;
                Changed("EntityException_ElectronicKeyNotFoundException");
            }
        }

        /// <summary>
        /// The key holder type validation text is set and read like the others. Null is stored as
        /// given, because the setter performs no check.
        /// </summary>
        [DefaultValue("The key holder type is not valid")]
        public string EntityException_KeyHolderTypeNotValidException
        {
            get
            {
                return _entityException_KeyHolderTypeNotValidException;
            }
            set
            {
                _entityException_KeyHolderTypeNotValidException = value;
                Changed("EntityException_KeyHolderTypeNotValidException");
            }
        }


        /// <summary>
        /// The local PD messages cover invalid type, update and delete failures, each with its own
        /// field and Changed key.
        /// </summary>
        [DefaultValue("The local PD type is not valid")]
        public string EntityException_LocalPDTypeNotValidException
        {
            get
            {
                return _entityException_LocalPDTypeNotValidException;
            }
            set
            {
                _entityException_LocalPDTypeNotValidException = value;
                Changed("EntityException_LocalPDTypeNotValidException");
            }
        }

        [DefaultValue("An error occurred while updating the local PD")]
        public string EntityException_LocalPDNotUpdatedException
        {
            get
            {
                return _entityException_LocalPDNotUpdatedException;
            }
            set
            {
                _entityException_LocalPDNotUpdatedException = value;
                Changed("EntityException_LocalPDNotUpdatedException");
            }
        }

        /// <summary>
        /// The local PD delete failure text is replaced wholesale on each assignment, and Changed
        /// runs even if the new text equals the old.
        /// </summary>
        [DefaultValue("An error occurred while deleting the local PD")]
        public string EntityException_LocalPDNotDeletedException
        {
            get
            {
                return _entityException_LocalPDNotDeletedException;
            }
            set
            {
                _entityException_LocalPDNotDeletedException = value;
                Changed("EntityException_LocalPDNotDeletedException");
            }
        }

        /// <summary>
        /// The creation place validation text belongs to keys, as the "Key" in its property name
        /// and Changed key shows.
        /// </summary>
        [DefaultValue("The creation place is not valid")]
        public string EntityException_KeyCreationPlaceNotValidException
        {
            get
            {
                return _entityException_KeyCreationPlaceNotValidException;
            }
            set
            {
                _entityException_KeyCreationPlaceNotValidException = value;
                Changed("EntityException_KeyCreationPlaceNotValidException");
            }
        }


        /// <summary>
        /// The mechanical position messages cover create, update, delete and not found. Each setter
        /// calls Changed once per assignment.
        /// </summary>
        [DefaultValue("An error occurred while creating the mechanical position")]
        public string EntityException_MechanicalPositionNotCreatedException
        {
            get
            {
                return _entityException_MechanicalPositionNotCreatedException;
            }
            set
            {
                _entityException_MechanicalPositionNotCreatedException = value;
                Changed("EntityException_MechanicalPositionNotCreatedException");
            }
        }

        [DefaultValue("An error occurred while updating the mechanical position")]
        public string EntityException_MechanicalPositionNotUpdatedException
        {
            get
            {
                return _entityException_MechanicalPositionNotUpdatedException;
            }
            set
            {
                _entityException_MechanicalPositionNotUpdatedException = value;
                Changed("EntityException_MechanicalPositionNotUpdatedException");
            }
        }

        [DefaultValue("An error occurred while deleting the mechanical position")]
        public string EntityException_MechanicalPositionNotDeletedException
        {
            get
            {
                return _entityException_MechanicalPositionNotDeletedException;
            }
            set
            {
                _entityException_MechanicalPositionNotDeletedException = value;
                Changed("EntityException_MechanicalPositionNotDeletedException");
            }
        }

        /// <summary>
        /// The mechanical position not-found text is returned unchanged by the getter. Formatting
        /// or localisation, if any, happens elsewhere after it is read.
        /// </summary>
        [DefaultValue("The mechanical position was not found")]
        public string EntityException_MechanicalPositionNotFoundException
        {
            get
            {
                return _entityException_MechanicalPositionNotFoundException;
            }
            set
            {
                _entityException_MechanicalPositionNotFoundException = value;
                Changed("EntityException_MechanicalPositionNotFoundException");
            }
        }


        /// <summary>
        /// The mechanical key messages cover create, update and delete failures, kept apart from
        /// the electronic key texts so the two key kinds can be reported separately.
        /// </summary>
        [DefaultValue("An error occurred while creating the mechanical key")]
        public string EntityException_MechanicalKeyNotCreatedException
        {
            get
            {
                return _entityException_MechanicalKeyNotCreatedException;
            }
            set
            {
                _entityException_MechanicalKeyNotCreatedException = value;
                Changed("EntityException_MechanicalKeyNotCreatedException");
            }
        }

        [DefaultValue("An error occurred while updating the mechanical key")]
        public string EntityException_MechanicalKeyNotUpdatedException
        {
            get
            {
                return _entityException_MechanicalKeyNotUpdatedException;
            }
            set
            {
                _entityException_MechanicalKeyNotUpdatedException = value;
                Changed("EntityException_MechanicalKeyNotUpdatedException");
            }
        }

        [DefaultValue("An error occurred while deleting the mechanical key")]
        public string EntityException_MechanicalKeyNotDeletedException
        {
            get
            {
                return _entityException_MechanicalKeyNotDeletedException;
            }
            set
            {
                _entityException_MechanicalKeyNotDeletedException = value;
                Changed("EntityException_MechanicalKeyNotDeletedException");
            }
        }

        /// <summary>
        /// This text applies when a contact information item uses a custom type but has no name.
        /// The parsing failure right after it is a separate property.
        /// </summary>
        [DefaultValue("It is mandatory to specify a name for a custom type")]
        public string EntityException_ContactInformationItemNameNotSpecifiedForCustomTypeException
        {
            get
            {
                return _entityException_ContactInformationItemNameNotSpecifiedForCustomTypeException;
            }
            set
            {
                _entityException_ContactInformationItemNameNotSpecifiedForCustomTypeException = value;
                Changed("EntityException_ContactInformationItemNameNotSpecifiedForCustomTypeException");
            }
        }

        /// <summary>
        /// The contact information parsing failure text is stored and notified in the usual order,
        /// with the field first and then Changed with this exact name.
        /// </summary>
        [DefaultValue("An error occurred while parsing the contact information")]
        public string EntityException_ContactInformationParsingException
        {
            get
            {
                return _entityException_ContactInformationParsingException;
            }
            set
            {
                _entityException_ContactInformationParsingException = value;
                Changed("EntityException_ContactInformationParsingException");
            }
        }

        /// <summary>
        /// This is remote PD type validation, distinct from the remote PD options type text among
        /// the electronic product messages.
        /// </summary>
        [DefaultValue("The remote PD type is not valid")]
        public string EntityException_RemotePDTypeNotValidException
        {
            get
            {
                return _entityException_RemotePDTypeNotValidException;
            }
            set
            {
                _entityException_RemotePDTypeNotValidException = value;
                Changed("EntityException_RemotePDTypeNotValidException");
            }
        }

        /// <summary>
        /// The system messages start here. Several property names use a lowercase "updated" ending,
        /// and this one also spells "Creatio". Those spellings are the exact keys passed to Changed
        /// and must be kept as written.
        /// </summary>
        [DefaultValue("An error occurred while updating the creation information")]
        public string EntityException_SystemCreatioInformationNotupdatedException
        {
            get
            {
                return _entityException_SystemCreatioInformationNotupdatedException;
            }
            set
            {
                _entityException_SystemCreatioInformationNotupdatedException = value;
                Changed("EntityException_SystemCreatioInformationNotupdatedException");
            }
        }

        /// <summary>
        /// The customer assignment failure for a system has its own field. Assigning it does not
        /// touch the system create or update texts.
        /// </summary>
        [DefaultValue("An error occurred while assigning the customer")]
        public string EntityException_SystemCustomerNotAssignedException
        {
            get
            {
                return _entityException_SystemCustomerNotAssignedException;
            }
            set
            {
                _entityException_SystemCustomerNotAssignedException = value;
                Changed("EntityException_SystemCustomerNotAssignedException");
            }
        }

        /// <summary>
        /// This text covers cylinder type validation for systems. It is separate from the cylinder
        /// motor driver text at the top, which belongs to electronic products.
        /// </summary>
        [DefaultValue("The cylinder type is not valid")]
        public string EntityException_SystemCylinderTypeNotValidException
        {
            get
            {
                return _entityException_SystemCylinderTypeNotValidException;
            }
            set
            {
                _entityException_SystemCylinderTypeNotValidException = value;
                Changed("EntityException_SystemCylinderTypeNotValidException");
            }
        }

        /// <summary>
        /// Exporting, importing, in-use, lockings and updating information each have their own "not
        /// updated" text. A caller can therefore name which part of a system failed to update.
        /// </summary>
        [DefaultValue("An error occurred while updating the exporting information")]
        public string EntityException_SystemExportingInformationNotupdatedException
        {
            get
            {
                return _entityException_SystemExportingInformationNotupdatedException;
            }
            set
            {
                _entityException_SystemExportingInformationNotupdatedException = value;
                Changed("EntityException_SystemExportingInformationNotupdatedException");
            }
        }

        [DefaultValue("An error occurred while updating the importing information")]
        public string EntityException_SystemImportingInformationNotupdatedException
        {
            get
            {
                return _entityException_SystemImportingInformationNotupdatedException;
            }
            set
            {
                _entityException_SystemImportingInformationNotupdatedException = value;
                Changed("EntityException_SystemImportingInformationNotupdatedException");
            }
        }

        [DefaultValue("An error occurred while updating the system in use information")]
        public string EntityException_SystemInUseInformationNotupdatedException
        {
            get
            {
                return _entityException_SystemInUseInformationNotupdatedException;
            }
            set
            {
                _entityException_SystemInUseInformationNotupdatedException = value;
                Changed("EntityException_SystemInUseInformationNotupdatedException");
            }
        }

        [DefaultValue("An error occurred while updating the lockings")]
        public string EntityException_SystemLockingsNotupdatedException
        {
            get
            {
                return _entityException_SystemLockingsNotupdatedException;
            }
            set
            {
                _entityException_SystemLockingsNotupdatedException = value;
                Changed("EntityException_SystemLockingsNotupdatedException");
            }
        }

        /// <summary>
        /// The system create, delete, not found, released and update texts follow. Each is an
        /// independent property keyed in Changed by its own name.
        /// </summary>
        [DefaultValue("An error occurred while creating the system")]
        public string EntityException_SystemNotCreatedException
        {
            get
            {
                return _entityException_SystemNotCreatedException;
            }
            set
            {
                _entityException_SystemNotCreatedException = value;
                Changed("EntityException_SystemNotCreatedException");
            }
        }

        [DefaultValue("An error occurred while deleting the system")]
        public string EntityException_SystemNotDeletedException
        {
            get
            {
                return _entityException_SystemNotDeletedException;
            }
            set
            {
                _entityException_SystemNotDeletedException = value;
                Changed("EntityException_SystemNotDeletedException");
            }
        }

        [DefaultValue("The system was not found")]
        public string EntityException_SystemNotFoundException
        {
            get
            {
                return _entityException_SystemNotFoundException;
            }
            set
            {
                _entityException_SystemNotFoundException = value;
                Changed("EntityException_SystemNotFoundException");
            }
        }

        /// <summary>
        /// Releasing a system has a failure text of its own, separate from the update failure. Its
        /// setter writes the field and then calls Changed.
        /// </summary>
        [DefaultValue("An error occurred while releasing the system")]
        public string EntityException_SystemNotReleasedException
        {
            get
            {
                return _entityException_SystemNotReleasedException;
            }
            set
            {
                _entityException_SystemNotReleasedException = value;
                Changed("EntityException_SystemNotReleasedException");
            }
        }

        [DefaultValue("An error occurred while updating the system")]
        public string EntityException_SystemNotUpdatedException
        {
            get
            {
                return _entityException_SystemNotUpdatedException;
            }
            set
            {
                _entityException_SystemNotUpdatedException = value;
                Changed("EntityException_SystemNotUpdatedException");
            }
        }

        /// <summary>
        /// The system type validation text is read back by the getter exactly as last assigned,
        /// including an empty string if one was set.
        /// </summary>
        [DefaultValue("The system type is not valid")]
        public string EntityException_SystemTypeNotValidException
        {
            get
            {
                return _entityException_SystemTypeNotValidException;
            }
            set
            {
                _entityException_SystemTypeNotValidException = value;
                Changed("EntityException_SystemTypeNotValidException");
            }
        }

        [DefaultValue("An error occurred while updating the updating information")]
        public string EntityException_SystemUpdatingInformationNotupdatedException
        {
            get
            {
                return _entityException_SystemUpdatingInformationNotupdatedException;
            }
            set
            {
                _entityException_SystemUpdatingInformationNotupdatedException = value;
                Changed("EntityException_SystemUpdatingInformationNotupdatedException");
            }
        }

        /// <summary>
        /// This covers a failed update of the system information as a whole, as opposed to the
        /// per-area "not updated" texts above.
        /// </summary>
        [DefaultValue("An error occurred while updating the system information")]
        public string EntityException_SystemAllInformationNotUpdatedException
        {
            get
            {
                return _entityException_SystemAllInformationNotUpdatedException;
            }
            set
            {
                _entityException_SystemAllInformationNotUpdatedException = value;
                Changed("EntityException_SystemAllInformationNotUpdatedException");
            }
        }

        /// <summary>
        /// The generator messages start here: not found, create and update. The initialisation
        /// pair, reset and duplicate next-system texts follow.
        /// </summary>
        [DefaultValue("The System CYMENEX Generator was not found")]
        public string EntityException_SystemCYMENEXGeneratorNotFoundException
        {
            get
            {
                return _entityException_SystemCYMENEXGeneratorNotFoundException;
            }
            set
            {
                _entityException_SystemCYMENEXGeneratorNotFoundException = value;
                Changed("EntityException_SystemCYMENEXGeneratorNotFoundException");
            }
        }

        [DefaultValue("An error occurred while creating the System CYMENEX Generator")]
        public string EntityException_SystemCYMENEXGeneratorNotCreatedException
        {
            get
            {
                return _entityException_SystemCYMENEXGeneratorNotCreatedException;
            }
            set
            {
                _entityException_SystemCYMENEXGeneratorNotCreatedException = value;
                Changed("EntityException_SystemCYMENEXGeneratorNotCreatedException");
            }
        }

        /// <summary>
        /// The generator update failure stores its text and then notifies under its exact name, so
        /// code reacting to Changed can match it by that string.
        /// </summary>
        [DefaultValue("An error occurred while updating the System CYMENEX Generator")]
        public string EntityException_SystemCYMENEXGeneratorNotUpdatedException
        {
            get
            {
                return _entityException_SystemCYMENEXGeneratorNotUpdatedException;
            }
            set
            {
                _entityException_SystemCYMENEXGeneratorNotUpdatedException = value;
                Changed("EntityException_SystemCYMENEXGeneratorNotUpdatedException");
            }
        }

        /// <summary>
        /// This message and the next one describe opposite states of the System CYMENEX Generator.
        /// Callers choose between them based on whether initialization has already happened.
        /// </summary>
        [DefaultValue("The System CYMENEX Generator is not initialized yet")]
        public string EntityException_SystemCYMENEXGeneratorNotInitializedException
        {
            get
            {
                return _entityException_SystemCYMENEXGeneratorNotInitializedException;
            }
            set
            {
                _entityException_SystemCYMENEXGeneratorNotInitializedException = value;
                Changed("EntityException_SystemCYMENEXGeneratorNotInitializedException");
            }
        }

        [DefaultValue("The System CYMENEX Generator is already initialized")]
        public string EntityException_SystemCYMENEXGeneratorAlreadyInitializedException
        {
            get
            {
                return _entityException_SystemCYMENEXGeneratorAlreadyInitializedException;
            }
            set
            {
                _entityException_SystemCYMENEXGeneratorAlreadyInitializedException = value;
                Changed("EntityException_SystemCYMENEXGeneratorAlreadyInitializedException");
            }
        }

        /// <summary>
        /// The key for the generator reset failure uses the spelling "Reseted". Changed receives
        /// exactly that name, and it must match the property.
        /// </summary>
        [DefaultValue("An error occurred while resetting the System CYMENEX Generator")]
        public string EntityException_SystemCYMENEXGeneratorNotResetedException
        {
            get
            {
                return _entityException_SystemCYMENEXGeneratorNotResetedException;
            }
            set
            {
                _entityException_SystemCYMENEXGeneratorNotResetedException = value;
                Changed("EntityException_SystemCYMENEXGeneratorNotResetedException");
            }
        }

        /// <summary>
        /// This text reports that the value entered for the next system to generate already exists.
        /// It is a fixed sentence that does not include the duplicate value.
        /// </summary>
        [DefaultValue("The value introduced in the Next System field already exists")]
        public string EntityException_SystemCYMENEXGeneratorNextSystemToGenerateAlreadyExistsException
        {
            get
            {
                return _entityException_SystemCYMENEXGeneratorNextSystemToGenerateAlreadyExistsException;
            }
            set
            {
                _entityException_SystemCYMENEXGeneratorNextSystemToGenerateAlreadyExistsException = value;
                Changed("EntityException_SystemCYMENEXGeneratorNextSystemToGenerateAlreadyExistsException");
            }
        }

        /// <summary>
        /// The system ID card messages cover create and delete failures, each with its own field.
        /// </summary>
        [DefaultValue("An error occurred while creating the system ID Card")]
        public string EntityException_SystemIDCardNotCreatedException
        {
            get
            {
                return _entityException_SystemIDCardNotCreatedException;
            }
            set
            {
                _entityException_SystemIDCardNotCreatedException = value;
                Changed("EntityException_SystemIDCardNotCreatedException");
            }
        }


        [DefaultValue("An error occurred while deleting the system ID Card")]
        public string EntityException_SystemIDCardNotDeletedException
        {
            get
            {
                return _entityException_SystemIDCardNotDeletedException;
            }
            set
            {
                // The last setter here follows the same order as every other one: the field is
                // written first, then Changed runs with the property's own name.
                _entityException_SystemIDCardNotDeletedException = value;
                Changed("EntityException_SystemIDCardNotDeletedException");
            }
        }
    }
}
