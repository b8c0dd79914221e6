/*
 * Holds the English default texts for CLIQ API error messages, covering the local PD, the random
 * modifier, crypto key, group, system key, system and software managers, initialization, general
 * checks, firmware and encryption. Each message is a String property of the partial
 * StringGroup_CustomExceptions class: a DefaultValue attribute carries the fallback text, the
 * getter returns a backing field, and the setter stores the new text and then calls Changed with
 * the property's own name as a literal. No property reads or checks another, so they can be
 * assigned in any order. The only state they share is the set of backing fields and whatever
 * Changed does with the names it receives.
 */
using System;
using System.ComponentModel;

namespace Strings.SpecificStringGroups
{
    public partial class StringGroup_CustomExceptions : StringGroupBase
    {
        /// <summary>
        /// The DefaultValue text is metadata only. The attribute does not write it into the field,
        /// so readers see this text through the attribute itself or after something assigns the
        /// property.
        /// </summary>
        [DefaultValue("An error occurred while reading the local PD options")]
        public String CLIQAPIException_CLIQAPILocalPDReadLocalPDOptionsException
        {
            get
            {
                // Returns the stored text as it is. There is no fallback to the DefaultValue text,
                // so a field that was never assigned reads back as whatever it holds.
                return _cLIQAPIException_CLIQAPILocalPDReadLocalPDOptionsException;
            }

            // Every setter in this file follows the same two-step shape: store first, then report
            // the name to Changed.
            set
            {
                // The value is stored before Changed runs, so anything Changed triggers that reads
                // this property already sees the new text.
                _cLIQAPIException_CLIQAPILocalPDReadLocalPDOptionsException = value;
                // The name is a hand-written literal that matches the property name character for
                // character. Renaming the property without updating this literal leaves Changed
                // reporting a name that no property carries.
                Changed("CLIQAPIException_CLIQAPILocalPDReadLocalPDOptionsException");
            }
        }

        /// <summary>
        /// The setter has no equality check, so assigning the same text again still calls Changed.
        /// </summary>
        [DefaultValue("An error occurred because the local PD language is not valid")]
        public String CLIQAPIException_CLIQAPILocalPDLanguageNotValidException
        {
            get
            {
                return _cLIQAPIException_CLIQAPILocalPDLanguageNotValidException;
            }

            set
            {
                // A null or empty value is stored as given; nothing in the setter rejects, trims
                // or replaces it.
                _cLIQAPIException_CLIQAPILocalPDLanguageNotValidException = value;
                Changed("CLIQAPIException_CLIQAPILocalPDLanguageNotValidException");
            }
        }

        /// <summary>
        /// The property name spells Baudrate as one word, while the default text says "baud rate".
        /// Only the property name has to match the Changed literal; the text is free to differ.
        /// </summary>
        [DefaultValue("An error occurred because the local PD baud rate is not valid")]
        public String CLIQAPIException_CLIQAPILocalPDBaudrateNotValidException
        {
            get
            {
                return _cLIQAPIException_CLIQAPILocalPDBaudrateNotValidException;
            }

            set
            {
                _cLIQAPIException_CLIQAPILocalPDBaudrateNotValidException = value;
                Changed("CLIQAPIException_CLIQAPILocalPDBaudrateNotValidException");
            }
        }

        /// <summary>
        /// The property name carries a doubled PD segment. The literal passed to Changed repeats it
        /// exactly, and the two must stay in step.
        /// </summary>
        [DefaultValue("An error occurred because the local PD port is not valid")]
        public String CLIQAPIException_CLIQAPILocalPDPDPortNotValidException
        {
            get
            {
                return _cLIQAPIException_CLIQAPILocalPDPDPortNotValidException;
            }

            set
            {
                _cLIQAPIException_CLIQAPILocalPDPDPortNotValidException = value;
                // Passing a name that differs from the property name by even one letter, such as a
                // single PD, would report a different member to Changed.
                Changed("CLIQAPIException_CLIQAPILocalPDPDPortNotValidException");
            }
        }

        /// <summary>
        /// The default text has no placeholder, so it reads as a complete sentence without any
        /// value inserted by the caller.
        /// </summary>
        [DefaultValue("An error occurred because the CLIQ API command is not allowed for the actual PD port")]
        public String CLIQAPIException_CLIQAPICommandNotAllowedInPDPortException
        {
            get
            {
                return _cLIQAPIException_CLIQAPICommandNotAllowedInPDPortException;
            }

            set
            {
                _cLIQAPIException_CLIQAPICommandNotAllowedInPDPortException = value;
                Changed("CLIQAPIException_CLIQAPICommandNotAllowedInPDPortException");
            }
        }

        /// <summary>
        /// ASIC2 stands in the text as it is written in the property name. Treat it as a fixed term
        /// when the text is replaced.
        /// </summary>
        [DefaultValue("An error related to a CLIQ API ASIC2 specific function occurred")]
        public String CLIQAPIException_CLIQAPIASIC2SpecificFunctionException
        {
            get
            {
                return _cLIQAPIException_CLIQAPIASIC2SpecificFunctionException;
            }

            set
            {
                _cLIQAPIException_CLIQAPIASIC2SpecificFunctionException = value;
                Changed("CLIQAPIException_CLIQAPIASIC2SpecificFunctionException");
            }
        }

        /// <summary>
        /// This is a generic range message with no placeholder, so the text itself does not name
        /// the value or the limits.
        /// </summary>
        [DefaultValue("An error occurred because the CLIQ API value is out of range")]
        public String CLIQAPIException_CLIQAPIValueOutOfRangeException
        {
            get
            {
                return _cLIQAPIException_CLIQAPIValueOutOfRangeException;
            }

            set
            {
                _cLIQAPIException_CLIQAPIValueOutOfRangeException = value;
                Changed("CLIQAPIException_CLIQAPIValueOutOfRangeException");
            }
        }

        /// <summary>
        /// The text is fixed and carries no placeholder, so the same sentence appears whatever is
        /// missing.
        /// </summary>
        [DefaultValue("An error occurred because the CLIQ API is not implemented")]
        public String CLIQAPIException_CLIQAPINotImplementedException
        {
            get
            {
                return _cLIQAPIException_CLIQAPINotImplementedException;
            }

            set
            {
                _cLIQAPIException_CLIQAPINotImplementedException = value;
                Changed("CLIQAPIException_CLIQAPINotImplementedException");
            }
        }

        /// <summary>
        /// The property name ends in ActivateFileException, and the Changed literal below must keep
        /// that exact ending.
        /// </summary>
        [DefaultValue("An error occurred while activating the CLIQ API general manager file")]
        public String CLIQAPIException_CLIQAPIGeneralManagerActivateFileException
        {
            get
            {
                return _cLIQAPIException_CLIQAPIGeneralManagerActivateFileException;
            }

            set
            {
                _cLIQAPIException_CLIQAPIGeneralManagerActivateFileException = value;
                Changed("CLIQAPIException_CLIQAPIGeneralManagerActivateFileException");
            }
        }

        /// <summary>
        /// {0} is composite-format placeholder syntax. If this text is passed through
        /// String.Format, a translation that drops {0} silently loses the inserted value. One that
        /// adds {1} or leaves an unbalanced brace makes String.Format throw FormatException when
        /// only one argument is supplied.
        /// </summary>
        [DefaultValue("An error occurred because the {0} cannot perform this operation")]
        public String CLIQAPIException_TokenKeysTokenKeyCannotPerformThisOperationException
        {
            get
            {
                return _cLIQAPIException_TokenKeysTokenKeyCannotPerformThisOperationException;
            }

            set
            {
                _cLIQAPIException_TokenKeysTokenKeyCannotPerformThisOperationException = value;
                // As everywhere in this file, the literal is the full property name including the
                // CLIQAPIException_ prefix, not a shortened key.
                Changed("CLIQAPIException_TokenKeysTokenKeyCannotPerformThisOperationException");
            }
        }
        /// <summary>
        /// This text also takes one {0} value, in the middle of the sentence. A translation may
        /// move the placeholder but should keep exactly one.
        /// </summary>
        [DefaultValue("An error occurred because the {0} is disabled")]
        public String CLIQAPIException_CLIQAPITokenKeyIsDisableException
        {
            get
            {
                return _cLIQAPIException_CLIQAPITokenKeyIsDisableException;
            }

            set
            {
                // Storing a text without {0} is accepted here, because the setter does not inspect
                // the content of the value.
                _cLIQAPIException_CLIQAPITokenKeyIsDisableException = value;
                Changed("CLIQAPIException_CLIQAPITokenKeyIsDisableException");
            }
        }

        /// <summary>
        /// The {0} value is followed by "UID", so the inserted text and the fixed word together
        /// name what failed; reordering in a translation must keep both.
        /// </summary>
        [DefaultValue("An error occurred because the {0} UID is not valid")]
        public String CLIQAPIException_CLIQAPITokenKeysTokenKeyUIDNotValidException
        {
            get
            {
                return _cLIQAPIException_CLIQAPITokenKeysTokenKeyUIDNotValidException;
            }

            set
            {
                _cLIQAPIException_CLIQAPITokenKeysTokenKeyUIDNotValidException = value;
                Changed("CLIQAPIException_CLIQAPITokenKeysTokenKeyUIDNotValidException");
            }
        }

        /// <summary>
        /// This is the fourth {0} message in a row. Like the others, it relies on the caller
        /// supplying one argument if the text is formatted.
        /// </summary>
        [DefaultValue("An error occurred because the {0} group is not valid")]
        public String CLIQAPIException_CLIQAPITokenKeysTokenKeyGroupNotValidException
        {
            get
            {
                return _cLIQAPIException_CLIQAPITokenKeysTokenKeyGroupNotValidException;
            }

            set
            {
                _cLIQAPIException_CLIQAPITokenKeysTokenKeyGroupNotValidException = value;
                Changed("CLIQAPIException_CLIQAPITokenKeysTokenKeyGroupNotValidException");
            }
        }

        /// <summary>
        /// Same default text as CLIQAPIException_CLIQAPIEncryptionMACNotValidException further
        /// down, but a separate property with its own field and its own Changed name. Assigning one
        /// leaves the other unchanged.
        /// </summary>
        [DefaultValue("An error occurred because the MAC is not valid")]
        public String CLIQAPIException_CLIQAPIRandomModifiersManagerMACNotValidException
        {
            get
            {
                return _cLIQAPIException_CLIQAPIRandomModifiersManagerMACNotValidException;
            }

            set
            {
                _cLIQAPIException_CLIQAPIRandomModifiersManagerMACNotValidException = value;
                // Because the two MAC messages share their wording but not their names, Changed
                // receives this literal, not the encryption one, when this setter runs.
                Changed("CLIQAPIException_CLIQAPIRandomModifiersManagerMACNotValidException");
            }
        }

        /// <summary>
        /// The default text has no placeholder, so no caller argument is needed for the sentence to
        /// read fully.
        /// </summary>
        [DefaultValue("An error occurred while updating the random modifier")]
        public String CLIQAPIException_CLIQAPIRandomModifiersManagerUpdateRandomModifierException
        {
            get
            {
                return _cLIQAPIException_CLIQAPIRandomModifiersManagerUpdateRandomModifierException;
            }

            set
            {
                _cLIQAPIException_CLIQAPIRandomModifiersManagerUpdateRandomModifierException = value;
                Changed("CLIQAPIException_CLIQAPIRandomModifiersManagerUpdateRandomModifierException");
            }
        }

        /// <summary>
        /// This is one of five properties in the random modifiers group, all following the same
        /// get/store/Changed pattern with no extra logic.
        /// </summary>
        [DefaultValue("An error occurred while modifying the file key")]
        public String CLIQAPIException_CLIQAPIRandomModifiersManagerModifyFileKeyException
        {
            get
            {
                return _cLIQAPIException_CLIQAPIRandomModifiersManagerModifyFileKeyException;
            }

            set
            {
                _cLIQAPIException_CLIQAPIRandomModifiersManagerModifyFileKeyException = value;
                Changed("CLIQAPIException_CLIQAPIRandomModifiersManagerModifyFileKeyException");
            }
        }

        /// <summary>
        /// A "not found" text distinct from the "create" and "update" texts around it, so each
        /// failing step keeps its own replaceable message.
        /// </summary>
        [DefaultValue("An error occurred because the random modifier was not found")]
        public String CLIQAPIException_CLIQAPIRandomModifiersManagerRandomModifierNotFoundException
        {
            get
            {
                return _cLIQAPIException_CLIQAPIRandomModifiersManagerRandomModifierNotFoundException;
            }

            set
            {
                _cLIQAPIException_CLIQAPIRandomModifiersManagerRandomModifierNotFoundException = value;
                Changed("CLIQAPIException_CLIQAPIRandomModifiersManagerRandomModifierNotFoundException");
            }
        }

        /// <summary>
        /// The default text is plain, so replacing it with any string, including an empty one, is
        /// accepted by the setter.
        /// </summary>
        [DefaultValue("An error occurred while creating the random modifier")]
        public String CLIQAPIException_CLIQAPIRandomModifiersManagerCreateRandomModifierException
        {
            get
            {
                return _cLIQAPIException_CLIQAPIRandomModifiersManagerCreateRandomModifierException;
            }

            set
            {
                _cLIQAPIException_CLIQAPIRandomModifiersManagerCreateRandomModifierException = value;
                Changed("CLIQAPIException_CLIQAPIRandomModifiersManagerCreateRandomModifierException");
            }
        }

        /// <summary>
        /// One of two crypto key texts: this one covers a lookup that finds nothing, the next one a
        /// failed creation.
        /// </summary>
        [DefaultValue("An error occurred because the crypto key was not found")]
        public String CLIQAPIException_CLIQAPICryptoKeysManagerCryptoKeyNotFoundException
        {
            get
            {
                return _cLIQAPIException_CLIQAPICryptoKeysManagerCryptoKeyNotFoundException;
            }

            set
            {
                _cLIQAPIException_CLIQAPICryptoKeysManagerCryptoKeyNotFoundException = value;
                Changed("CLIQAPIException_CLIQAPICryptoKeysManagerCryptoKeyNotFoundException");
            }
        }

        /// <summary>
        /// Paired with the not-found text above; each has its own field, so changing one does not
        /// affect the other.
        /// </summary>
        [DefaultValue("An error occurred while creating the crypto key")]
        public String CLIQAPIException_CLIQAPICryptoKeysManagerCreateCryptoKeyException
        {
            get
            {
                return _cLIQAPIException_CLIQAPICryptoKeysManagerCreateCryptoKeyException;
            }

            set
            {
                _cLIQAPIException_CLIQAPICryptoKeysManagerCreateCryptoKeyException = value;
                Changed("CLIQAPIException_CLIQAPICryptoKeysManagerCreateCryptoKeyException");
            }
        }

        /// <summary>
        /// A not-found text for groups; unlike the token key group text above, it has no {0}
        /// placeholder.
        /// </summary>
        [DefaultValue("An error occurred because the group does not exist")]
        public String CLIQAPIException_CLIQAPIGroupsManagerGroupDoesNotExistException
        {
            get
            {
                return _cLIQAPIException_CLIQAPIGroupsManagerGroupDoesNotExistException;
            }

            set
            {
                _cLIQAPIException_CLIQAPIGroupsManagerGroupDoesNotExistException = value;
                Changed("CLIQAPIException_CLIQAPIGroupsManagerGroupDoesNotExistException");
            }
        }

        /// <summary>
        /// The setter stores the text and reports the change; nothing here checks that the text
        /// describes creation.
        /// </summary>
        [DefaultValue("An error occurred while creating the group")]
        public String CLIQAPIException_CLIQAPIGroupsManagerCreateGroupException
        {
            get
            {
                return _cLIQAPIException_CLIQAPIGroupsManagerCreateGroupException;
            }

            set
            {
                _cLIQAPIException_CLIQAPIGroupsManagerCreateGroupException = value;
                Changed("CLIQAPIException_CLIQAPIGroupsManagerCreateGroupException");
            }
        }

        /// <summary>
        /// KSWID stays as written in both the property name and the default text.
        /// </summary>
        [DefaultValue("An error occurred because the KSWID was not found")]
        public String CLIQAPIException_CLIQAPISystemKeysManagerKSWIDNotFoundException
        {
            get
            {
                return _cLIQAPIException_CLIQAPISystemKeysManagerKSWIDNotFoundException;
            }

            set
            {
                _cLIQAPIException_CLIQAPISystemKeysManagerKSWIDNotFoundException = value;
                Changed("CLIQAPIException_CLIQAPISystemKeysManagerKSWIDNotFoundException");
            }
        }

        /// <summary>
        /// No placeholder, so the text is complete on its own.
        /// </summary>
        [DefaultValue("An error occurred while creating the system key")]
        public String CLIQAPIException_CLIQAPISystemKeysManagerCreateSystemKeyException
        {
            get
            {
                return _cLIQAPIException_CLIQAPISystemKeysManagerCreateSystemKeyException;
            }

            set
            {
                _cLIQAPIException_CLIQAPISystemKeysManagerCreateSystemKeyException = value;
                Changed("CLIQAPIException_CLIQAPISystemKeysManagerCreateSystemKeyException");
            }
        }

        /// <summary>
        /// This is the first of four systems manager texts; the duplicate, not-found and create
        /// texts follow.
        /// </summary>
        [DefaultValue("An error occurred while checking if system exists")]
        public String CLIQAPIException_CLIQAPISystemsManagerCheckExistsSystemException
        {
            get
            {
                return _cLIQAPIException_CLIQAPISystemsManagerCheckExistsSystemException;
            }

            set
            {
                _cLIQAPIException_CLIQAPISystemsManagerCheckExistsSystemException = value;
                Changed("CLIQAPIException_CLIQAPISystemsManagerCheckExistsSystemException");
            }
        }

        /// <summary>
        /// This message describes a duplicate, where two or more systems share one CYMENEX. "Not found"
        /// is a separate key below.
        /// </summary>
        [DefaultValue("An error occurred because there is more than one system with the same CYMENEX")]
        public String CLIQAPIException_CLIQAPISystemsManagerMoreThanOneSystemSameCYMENEXException
        {
            get
            {
                return _cLIQAPIException_CLIQAPISystemsManagerMoreThanOneSystemSameCYMENEXException;
            }

            set
            {
                // Stores the duplicate-system text before Changed runs, in the same order as every
                // other setter here.
                _cLIQAPIException_CLIQAPISystemsManagerMoreThanOneSystemSameCYMENEXException = value;
                // The literal keeps the full MoreThanOneSystemSameCYMENEX spelling of the property
                // name.
                Changed("CLIQAPIException_CLIQAPISystemsManagerMoreThanOneSystemSameCYMENEXException");
            }
        }

        /// <summary>
        /// This is the separate not-found text for systems; its field and Changed name are
        /// independent of the duplicate text above.
        /// </summary>
        [DefaultValue("An error occurred because the system was not found")]
        public String CLIQAPIException_CLIQAPISystemsManagerSystemNotFoundException
        {
            get
            {
                return _cLIQAPIException_CLIQAPISystemsManagerSystemNotFoundException;
            }

            set
            {
                _cLIQAPIException_CLIQAPISystemsManagerSystemNotFoundException = value;
                Changed("CLIQAPIException_CLIQAPISystemsManagerSystemNotFoundException");
            }
        }

        /// <summary>
        /// Plain text with no placeholder; the setter accepts any replacement without checks.
        /// </summary>
        [DefaultValue("An error occurred while creating the system")]
        public String CLIQAPIException_CLIQAPISystemsManagerCreateSystemException
        {
            get
            {
                return _cLIQAPIException_CLIQAPISystemsManagerCreateSystemException;
            }

            set
            {
                _cLIQAPIException_CLIQAPISystemsManagerCreateSystemException = value;
                Changed("CLIQAPIException_CLIQAPISystemsManagerCreateSystemException");
            }
        }

        /// <summary>
        /// KPWD is kept as written; this text covers an invalid value, while the next one covers a
        /// value that is missing.
        /// </summary>
        [DefaultValue("An error occurred because the KPWD is not valid")]
        public String CLIQAPIException_CLIQAPISoftwareManagerKPWDNotValidException
        {
            get
            {
                return _cLIQAPIException_CLIQAPISoftwareManagerKPWDNotValidException;
            }

            set
            {
                _cLIQAPIException_CLIQAPISoftwareManagerKPWDNotValidException = value;
                Changed("CLIQAPIException_CLIQAPISoftwareManagerKPWDNotValidException");
            }
        }

        /// <summary>
        /// This is the not-found counterpart of the KPWD text above; both share wording apart from
        /// the final clause.
        /// </summary>
        [DefaultValue("An error occurred because the KPWD was not found")]
        public String CLIQAPIException_CLIQAPISoftwareManagerKPWDNotFoundException
        {
            get
            {
                return _cLIQAPIException_CLIQAPISoftwareManagerKPWDNotFoundException;
            }

            set
            {
                _cLIQAPIException_CLIQAPISoftwareManagerKPWDNotFoundException = value;
                Changed("CLIQAPIException_CLIQAPISoftwareManagerKPWDNotFoundException");
            }
        }

        /// <summary>
        /// One of three software manager texts, each with its own field and Changed name.
        /// </summary>
        [DefaultValue("An error occurred while creating the software")]
        public String CLIQAPIException_CLIQAPISoftwareManagerCreateSoftwareException
        {
            get
            {
                return _cLIQAPIException_CLIQAPISoftwareManagerCreateSoftwareException;
            }

            set
            {
                _cLIQAPIException_CLIQAPISoftwareManagerCreateSoftwareException = value;
                Changed("CLIQAPIException_CLIQAPISoftwareManagerCreateSoftwareException");
            }
        }

        /// <summary>
        /// The property name ends in NotInitializatedException, spelled exactly so; the Changed
        /// literal must match that spelling, whatever the default text says.
        /// </summary>
        [DefaultValue("An error occurred while initializing the CLIQ API")]
        public String CLIQAPIException_CLIQAPIInitializationNotInitializatedException
        {
            get
            {
                return _cLIQAPIException_CLIQAPIInitializationNotInitializatedException;
            }

            set
            {
                _cLIQAPIException_CLIQAPIInitializationNotInitializatedException = value;
                // Changing the spelling here alone would make Changed report a name that no longer
                // matches the property.
                Changed("CLIQAPIException_CLIQAPIInitializationNotInitializatedException");
            }
        }

        /// <summary>
        /// The communications module text is separate from the security module text below, so each
        /// can be replaced on its own.
        /// </summary>
        [DefaultValue("An error occurred while initializing the communications module")]
        public String CLIQAPIException_CLIQAPIInitializationInitializeCommunicationsModuleException
        {
            get
            {
                return _cLIQAPIException_CLIQAPIInitializationInitializeCommunicationsModuleException;
            }

            set
            {
                _cLIQAPIException_CLIQAPIInitializationInitializeCommunicationsModuleException = value;
                Changed("CLIQAPIException_CLIQAPIInitializationInitializeCommunicationsModuleException");
            }
        }

        /// <summary>
        /// The pattern is the same as its neighbours: the DefaultValue text is the fallback, and
        /// the setter stores and then reports.
        /// </summary>
        [DefaultValue("An error occurred while initializing the security module")]
        public String CLIQAPIException_CLIQAPIInitializationInitializeSecurityModuleException
        {
            get
            {
                return _cLIQAPIException_CLIQAPIInitializationInitializeSecurityModuleException;
            }

            set
            {
                _cLIQAPIException_CLIQAPIInitializationInitializeSecurityModuleException = value;
                Changed("CLIQAPIException_CLIQAPIInitializationInitializeSecurityModuleException");
            }
        }

        /// <summary>
        /// This text covers finalizing initialization; the next property covers an error during
        /// initialization itself.
        /// </summary>
        [DefaultValue("An error occurred while finalizing the CLIQ API initialization")]
        public String CLIQAPIException_CLIQAPIInitializationFinalizationErrorException
        {
            get
            {
                return _cLIQAPIException_CLIQAPIInitializationFinalizationErrorException;
            }

            set
            {
                _cLIQAPIException_CLIQAPIInitializationFinalizationErrorException = value;
                Changed("CLIQAPIException_CLIQAPIInitializationFinalizationErrorException");
            }
        }

        /// <summary>
        /// This is the last of five initialization texts. Their fields are independent, and none
        /// refers to another.
        /// </summary>
        [DefaultValue("An error occurred during the CLIQ API initialization")]
        public String CLIQAPIException_CLIQAPIInitializationInitializationErrorException
        {
            get
            {
                return _cLIQAPIException_CLIQAPIInitializationInitializationErrorException;
            }

            set
            {
                _cLIQAPIException_CLIQAPIInitializationInitializationErrorException = value;
                Changed("CLIQAPIException_CLIQAPIInitializationInitializationErrorException");
            }
        }

        /// <summary>
        /// This is the first of four general texts; none carries a placeholder.
        /// </summary>
        [DefaultValue("An error occurred because the active database is not valid")]
        public String CLIQAPIException_CLIQAPIGeneralActiveDatabaseNotValidException
        {
            get
            {
                return _cLIQAPIException_CLIQAPIGeneralActiveDatabaseNotValidException;
            }

            set
            {
                _cLIQAPIException_CLIQAPIGeneralActiveDatabaseNotValidException = value;
                Changed("CLIQAPIException_CLIQAPIGeneralActiveDatabaseNotValidException");
            }
        }

        /// <summary>
        /// ACK stays as written in both the name and the default text.
        /// </summary>
        [DefaultValue("An error occurred because the ACK is not valid")]
        public String CLIQAPIException_CLIQAPIGeneralInvalidACKException
        {
            get
            {
                return _cLIQAPIException_CLIQAPIGeneralInvalidACKException;
            }

            set
            {
                _cLIQAPIException_CLIQAPIGeneralInvalidACKException = value;
                Changed("CLIQAPIException_CLIQAPIGeneralInvalidACKException");
            }
        }

        /// <summary>
        /// Security module type and communication module type have separate texts, so each can be
        /// localized independently.
        /// </summary>
        [DefaultValue("An error occurred because the security module type is not supported")]
        public String CLIQAPIException_CLIQAPIGeneralSecurityModuleTypeNotSupportedException
        {
            get
            {
                return _cLIQAPIException_CLIQAPIGeneralSecurityModuleTypeNotSupportedException;
            }

            set
            {
                _cLIQAPIException_CLIQAPIGeneralSecurityModuleTypeNotSupportedException = value;
                Changed("CLIQAPIException_CLIQAPIGeneralSecurityModuleTypeNotSupportedException");
            }
        }

        /// <summary>
        /// This is the last general text. Like the others, its setter calls Changed even when the
        /// value is unchanged.
        /// </summary>
        [DefaultValue("An error occurred because the communication module type is not supported")]
        public String CLIQAPIException_CLIQAPIGeneralCommunicationModuleTypeNotSupportedException
        {
            get
            {
                return _cLIQAPIException_CLIQAPIGeneralCommunicationModuleTypeNotSupportedException;
            }

            set
            {
                _cLIQAPIException_CLIQAPIGeneralCommunicationModuleTypeNotSupportedException = value;
                Changed("CLIQAPIException_CLIQAPIGeneralCommunicationModuleTypeNotSupportedException");
            }
        }

        /// <summary>
        /// The abbreviations in this text (KSys, F-Code, AA, KPWD, KSWID, CYMENEX, ACK, UID) appear as
        /// they stand in the default messages. Translations should keep them untranslated.
        /// </summary>
        [DefaultValue("An error occurred while getting the data read KSys")]
        public String CLIQAPIException_CLIQAPIFirmwareGetDataReadKsysException
        {
            get
            {
                return _cLIQAPIException_CLIQAPIFirmwareGetDataReadKsysException;
            }

            set
            {
                // Stores the KSys text first, so Changed sees the new value.
                _cLIQAPIException_CLIQAPIFirmwareGetDataReadKsysException = value;
                // The literal spells Ksys in mixed case, as the property name does, even though
                // the default text writes KSys.
                Changed("CLIQAPIException_CLIQAPIFirmwareGetDataReadKsysException");
            }
        }

        /// <summary>
        /// This is the first of three motor driver texts: options value, driver and direction each
        /// get their own message.
        /// </summary>
        [DefaultValue("An error occurred because the motor driver options value is not valid")]
        public String CLIQAPIException_CLIQAPIFirmwareMotorDriverOptionsValueNotValidException
        {
            get
            {
                return _cLIQAPIException_CLIQAPIFirmwareMotorDriverOptionsValueNotValidException;
            }

            set
            {
                _cLIQAPIException_CLIQAPIFirmwareMotorDriverOptionsValueNotValidException = value;
                Changed("CLIQAPIException_CLIQAPIFirmwareMotorDriverOptionsValueNotValidException");
            }
        }

        /// <summary>
        /// The property name repeats Driver in MotorDriverDriverNotValid. The Changed literal keeps
        /// the repetition exactly.
        /// </summary>
        [DefaultValue("An error occurred because the motor driver is not valid")]
        public String CLIQAPIException_CLIQAPIFirmwareMotorDriverDriverNotValidException
        {
            get
            {
                return _cLIQAPIException_CLIQAPIFirmwareMotorDriverDriverNotValidException;
            }

            set
            {
                _cLIQAPIException_CLIQAPIFirmwareMotorDriverDriverNotValidException = value;
                Changed("CLIQAPIException_CLIQAPIFirmwareMotorDriverDriverNotValidException");
            }
        }

        /// <summary>
        /// Plain text with no placeholder, like the other motor driver messages.
        /// </summary>
        [DefaultValue("An error occurred because the motor driver direction is not valid")]
        public String CLIQAPIException_CLIQAPIFirmwareMotorDriverDirectionNotValidException
        {
            get
            {
                return _cLIQAPIException_CLIQAPIFirmwareMotorDriverDirectionNotValidException;
            }

            set
            {
                _cLIQAPIException_CLIQAPIFirmwareMotorDriverDirectionNotValidException = value;
                Changed("CLIQAPIException_CLIQAPIFirmwareMotorDriverDirectionNotValidException");
            }
        }

        /// <summary>
        /// F-Code keeps its hyphen in the text, while the property name writes FCode without one;
        /// only the name must match the literal.
        /// </summary>
        [DefaultValue("An error occurred while writing the F-Code")]
        public String CLIQAPIException_CLIQAPIFirmwareGeneralProgrammingWriteFCodeException
        {
            get
            {
                return _cLIQAPIException_CLIQAPIFirmwareGeneralProgrammingWriteFCodeException;
            }

            set
            {
                _cLIQAPIException_CLIQAPIFirmwareGeneralProgrammingWriteFCodeException = value;
                Changed("CLIQAPIException_CLIQAPIFirmwareGeneralProgrammingWriteFCodeException");
            }
        }

        /// <summary>
        /// AA appears as written in both the name and the text.
        /// </summary>
        [DefaultValue("An error related to the program AA mode occurred")]
        public String CLIQAPIException_CLIQAPIFirmwareGeneralProgrammingProgramAAModeException
        {
            get
            {
                return _cLIQAPIException_CLIQAPIFirmwareGeneralProgrammingProgramAAModeException;
            }

            set
            {
                _cLIQAPIException_CLIQAPIFirmwareGeneralProgrammingProgramAAModeException = value;
                Changed("CLIQAPIException_CLIQAPIFirmwareGeneralProgrammingProgramAAModeException");
            }
        }

        /// <summary>
        /// Cylinder and key firmware data writes have separate texts, so a failure on either can be
        /// worded differently.
        /// </summary>
        [DefaultValue("An error occurred while writing cylinder firmware data")]
        public String CLIQAPIException_CLIQAPIFirmwareFwDataWriteCylinderFwDataException
        {
            get
            {
                return _cLIQAPIException_CLIQAPIFirmwareFwDataWriteCylinderFwDataException;
            }

            set
            {
                _cLIQAPIException_CLIQAPIFirmwareFwDataWriteCylinderFwDataException = value;
                Changed("CLIQAPIException_CLIQAPIFirmwareFwDataWriteCylinderFwDataException");
            }
        }

        /// <summary>
        /// This is the key-side counterpart of the cylinder text above, and it is independent of
        /// it.
        /// </summary>
        [DefaultValue("An error occurred while writing key firmware data")]
        public String CLIQAPIException_CLIQAPIFirmwareFwDataWriteKeyFwDataException
        {
            get
            {
                return _cLIQAPIException_CLIQAPIFirmwareFwDataWriteKeyFwDataException;
            }

            set
            {
                _cLIQAPIException_CLIQAPIFirmwareFwDataWriteKeyFwDataException = value;
                Changed("CLIQAPIException_CLIQAPIFirmwareFwDataWriteKeyFwDataException");
            }
        }

        /// <summary>
        /// This is the first of three diagnostics texts, covering wafer data, element identity and
        /// element version.
        /// </summary>
        [DefaultValue("An error occurred while reading wafer data")]
        public String CLIQAPIException_CLIQAPIFirmwareDiagnosticsReadWaferDataException
        {
            get
            {
                return _cLIQAPIException_CLIQAPIFirmwareDiagnosticsReadWaferDataException;
            }

            set
            {
                _cLIQAPIException_CLIQAPIFirmwareDiagnosticsReadWaferDataException = value;
                Changed("CLIQAPIException_CLIQAPIFirmwareDiagnosticsReadWaferDataException");
            }
        }

        /// <summary>
        /// The name carries a Diagnostics segment that the text does not mention; the Changed
        /// literal must still include it.
        /// </summary>
        [DefaultValue("An error occurred while reading element identity")]
        public String CLIQAPIException_CLIQAPIFirmwareDiagnosticsReadElementIdentityException
        {
            get
            {
                return _cLIQAPIException_CLIQAPIFirmwareDiagnosticsReadElementIdentityException;
            }

            set
            {
                _cLIQAPIException_CLIQAPIFirmwareDiagnosticsReadElementIdentityException = value;
                Changed("CLIQAPIException_CLIQAPIFirmwareDiagnosticsReadElementIdentityException");
            }
        }

        /// <summary>
        /// Same pattern as the neighbouring properties: store the value, then report the full name
        /// to Changed.
        /// </summary>
        [DefaultValue("An error occurred while reading element version")]
        public String CLIQAPIException_CLIQAPIFirmwareDiagnosticsReadElementVersionException
        {
            get
            {
                return _cLIQAPIException_CLIQAPIFirmwareDiagnosticsReadElementVersionException;
            }

            set
            {
                _cLIQAPIException_CLIQAPIFirmwareDiagnosticsReadElementVersionException = value;
                Changed("CLIQAPIException_CLIQAPIFirmwareDiagnosticsReadElementVersionException");
            }
        }

        /// <summary>
        /// The property name repeats Firmware in FirmwareFirmwareAndDownloader. The Changed literal
        /// copies that repetition exactly.
        /// </summary>
        [DefaultValue("An error occurred because the device code is not valid")]
        public String CLIQAPIException_CLIQAPIFirmwareFirmwareAndDownloaderInvalidDeviceCodeException
        {
            get
            {
                return _cLIQAPIException_CLIQAPIFirmwareFirmwareAndDownloaderInvalidDeviceCodeException;
            }

            set
            {
                _cLIQAPIException_CLIQAPIFirmwareFirmwareAndDownloaderInvalidDeviceCodeException = value;
                Changed("CLIQAPIException_CLIQAPIFirmwareFirmwareAndDownloaderInvalidDeviceCodeException");
            }
        }

        /// <summary>
        /// This is a single text for date and time values together; it has no placeholder to say
        /// which value failed.
        /// </summary>
        [DefaultValue("An error occurred because the date and time values are not valid")]
        public String CLIQAPIException_CLIQAPIFirmwareDateAndTimeValuesNotValidException
        {
            get
            {
                return _cLIQAPIException_CLIQAPIFirmwareDateAndTimeValuesNotValidException;
            }

            set
            {
                _cLIQAPIException_CLIQAPIFirmwareDateAndTimeValuesNotValidException = value;
                Changed("CLIQAPIException_CLIQAPIFirmwareDateAndTimeValuesNotValidException");
            }
        }

        /// <summary>
        /// This is the first of four authentication texts: verifying and requesting auth data,
        /// authenticating the PIN, and requesting a random number.
        /// </summary>
        [DefaultValue("An error occurred while verifying the authentication data")]
        public String CLIQAPIException_CLIQAPIFirmwareAuthenticationVerifyAuthDataException
        {
            get
            {
                return _cLIQAPIException_CLIQAPIFirmwareAuthenticationVerifyAuthDataException;
            }

            set
            {
                _cLIQAPIException_CLIQAPIFirmwareAuthenticationVerifyAuthDataException = value;
                Changed("CLIQAPIException_CLIQAPIFirmwareAuthenticationVerifyAuthDataException");
            }
        }

        /// <summary>
        /// Request and verify have separate texts and separate fields, so replacing one leaves the
        /// other as it was.
        /// </summary>
        [DefaultValue("An error occurred while requesting the authentication data")]
        public String CLIQAPIException_CLIQAPIFirmwareAuthenticationRequestAuthDataException
        {
            get
            {
                return _cLIQAPIException_CLIQAPIFirmwareAuthenticationRequestAuthDataException;
            }

            set
            {
                _cLIQAPIException_CLIQAPIFirmwareAuthenticationRequestAuthDataException = value;
                Changed("CLIQAPIException_CLIQAPIFirmwareAuthenticationRequestAuthDataException");
            }
        }

        /// <summary>
        /// Plain text with no placeholder; any replacement string is stored unchecked.
        /// </summary>
        [DefaultValue("An error occurred while authenticating PIN")]
        public String CLIQAPIException_CLIQAPIFirmwareAuthenticationAuthenticatePINException
        {
            get
            {
                return _cLIQAPIException_CLIQAPIFirmwareAuthenticationAuthenticatePINException;
            }

            set
            {
                _cLIQAPIException_CLIQAPIFirmwareAuthenticationAuthenticatePINException = value;
                Changed("CLIQAPIException_CLIQAPIFirmwareAuthenticationAuthenticatePINException");
            }
        }

        /// <summary>
        /// This is the last authentication text; its setter behaves like every other in this file.
        /// </summary>
        [DefaultValue("An error occurred while requesting random number")]
        public String CLIQAPIException_CLIQAPIFirmwareAuthenticationRequestRandomNumberException
        {
            get
            {
                return _cLIQAPIException_CLIQAPIFirmwareAuthenticationRequestRandomNumberException;
            }

            set
            {
                _cLIQAPIException_CLIQAPIFirmwareAuthenticationRequestRandomNumberException = value;
                Changed("CLIQAPIException_CLIQAPIFirmwareAuthenticationRequestRandomNumberException");
            }
        }

        /// <summary>
        /// Same wording as the random modifiers MAC text above, but a distinct property with its
        /// own field and Changed name.
        /// </summary>
        [DefaultValue("An error occurred because the MAC is not valid")]
        public String CLIQAPIException_CLIQAPIEncryptionMACNotValidException
        {
            get
            {
                return _cLIQAPIException_CLIQAPIEncryptionMACNotValidException;
            }

            set
            {
                _cLIQAPIException_CLIQAPIEncryptionMACNotValidException = value;
                Changed("CLIQAPIException_CLIQAPIEncryptionMACNotValidException");
            }
        }

        /// <summary>
        /// "Empty" is kept apart from "not valid", so the two MAC cases can be reported with
        /// different wording.
        /// </summary>
        [DefaultValue("An error occurred because the MAC is empty")]
        public String CLIQAPIException_CLIQAPIEncryptionMACEmptyException
        {
            get
            {
                return _cLIQAPIException_CLIQAPIEncryptionMACEmptyException;
            }

            set
            {
                _cLIQAPIException_CLIQAPIEncryptionMACEmptyException = value;
                Changed("CLIQAPIException_CLIQAPIEncryptionMACEmptyException");
            }
        }

        /// <summary>
        /// Decrypt and encrypt have separate texts with independent fields.
        /// </summary>
        [DefaultValue("An error occurred while decrypting")]
        public String CLIQAPIException_CLIQAPIEncryptionDecryptException
        {
            get
            {
                return _cLIQAPIException_CLIQAPIEncryptionDecryptException;
            }

            set
            {
                _cLIQAPIException_CLIQAPIEncryptionDecryptException = value;
                Changed("CLIQAPIException_CLIQAPIEncryptionDecryptException");
            }
        }

        /// <summary>
        /// This is the counterpart of the decrypt text above, with the same store-then-Changed
        /// order.
        /// </summary>
        [DefaultValue("An error occurred while encrypting")]
        public String CLIQAPIException_CLIQAPIEncryptionEncryptException
        {
            get
            {
                return _cLIQAPIException_CLIQAPIEncryptionEncryptException;
            }

            set
            {
                _cLIQAPIException_CLIQAPIEncryptionEncryptException = value;
                Changed("CLIQAPIException_CLIQAPIEncryptionEncryptException");
            }
        }

        /// <summary>
        /// Encryption mode and encryption method each have their own text; neither has a
        /// placeholder.
        /// </summary>
        [DefaultValue("An error occurred because the encryption mode is not valid")]
        public String CLIQAPIException_CLIQAPIEncryptionModeNotValidException
        {
            get
            {
                return _cLIQAPIException_CLIQAPIEncryptionModeNotValidException;
            }

            set
            {
                _cLIQAPIException_CLIQAPIEncryptionModeNotValidException = value;
                Changed("CLIQAPIException_CLIQAPIEncryptionModeNotValidException");
            }
        }

        /// <summary>
        /// This is the last property of the file. Assigning it stores the text and calls Changed,
        /// exactly like all the others.
        /// </summary>
        [DefaultValue("An error occurred because the encryption method is not valid")]
        public String CLIQAPIException_CLIQAPIEncryptionMethodNotValidException
        {
            get
            {
                return _cLIQAPIException_CLIQAPIEncryptionMethodNotValidException;
            }

            set
            {
                _cLIQAPIException_CLIQAPIEncryptionMethodNotValidException = value;
                Changed("CLIQAPIException_CLIQAPIEncryptionMethodNotValidException");
            }
        }
    }
}
