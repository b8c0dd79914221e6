#region Using statements

using System.ComponentModel;

#endregion Using statements

namespace Strings.SpecificStringGroups
{
    /// <summary>
    ///   String group containing custom exceptions descriptions.
    /// </summary>
    public partial class StringGroup_CustomExceptions : StringGroupBase
    {
        /// <summary>
        /// DefaultValue is metadata only, read by designers and serializers. It never assigns the
        /// backing field, so a new wording placed here must also be given to the field wherever the
        /// field is filled.
        /// </summary>
        [DefaultValue( "An error occurred because the header system type control bytes is not valid" )]
        public string ApplicationServices_SuperlockWinForKeybankHeaderSystemTypeControlBytesNotValidException
        {
            // The getter returns the field as stored and substitutes nothing. If the field was
            // never filled, callers get the field's current value rather than the attribute's
            // wording.
            get
            {
                return _applicationServices_SuperlockWinForKeybankHeaderSystemTypeControlBytesNotValidException;
            }

            // There is no equality check, so assigning the same text again still raises a
            // notification. There is also no null or empty check, so either value is stored as
            // given.
            set
            {
                // The field is assigned before Changed is raised, so a handler that reads the
                // property back already sees the new text. Swapping these two lines would hand
                // listeners the stale wording.
                _applicationServices_SuperlockWinForKeybankHeaderSystemTypeControlBytesNotValidException = value;
                // The literal must match the property name character for character. Listeners that
                // filter on the name would otherwise miss this update, and renaming the property
                // needs the same edit here. nameof would keep the two in step.
                Changed( "ApplicationServices_SuperlockWinForKeybankHeaderSystemTypeControlBytesNotValidException" );
            }
        }

        [DefaultValue( "An error occurred because the header system type is not valid" )]
        public string ApplicationServices_SuperlockWinForKeybankHeaderSystemTypeNotValidException
        {
            get
            {
                return _applicationServices_SuperlockWinForKeybankHeaderSystemTypeNotValidException;
            }

            set
            {
                _applicationServices_SuperlockWinForKeybankHeaderSystemTypeNotValidException = value;
                Changed( "ApplicationServices_SuperlockWinForKeybankHeaderSystemTypeNotValidException" );
            }
        }

        [DefaultValue( "An error occurred while reading the admin information" )]
        public string ApplicationServices_SuperlockWinForKeybankReadingAdminInfoException
        {
            get
            {
                return _applicationServices_SuperlockWinForKeybankReadingAdminInfoException;
            }

            set
            {
                _applicationServices_SuperlockWinForKeybankReadingAdminInfoException = value;
                Changed( "ApplicationServices_SuperlockWinForKeybankReadingAdminInfoException" );
            }
        }

        [DefaultValue( "An error occurred while reading the cylinder information" )]
        public string ApplicationServices_SuperlockWinForKeybankReadingCylInfoException
        {
            get
            {
                return _applicationServices_SuperlockWinForKeybankReadingCylInfoException;
            }

            set
            {
                _applicationServices_SuperlockWinForKeybankReadingCylInfoException = value;
                Changed( "ApplicationServices_SuperlockWinForKeybankReadingCylInfoException" );
            }
        }

        [DefaultValue( "An error occurred while reading the group information" )]
        public string ApplicationServices_SuperlockWinForKeybankReadingGroupInfoException
        {
            get
            {
                return _applicationServices_SuperlockWinForKeybankReadingGroupInfoException;
            }

            set
            {
                _applicationServices_SuperlockWinForKeybankReadingGroupInfoException = value;
                Changed( "ApplicationServices_SuperlockWinForKeybankReadingGroupInfoException" );
            }
        }

        [DefaultValue( "An error occurred while reading the key information" )]
        public string ApplicationServices_SuperlockWinForKeybankReadingKeyInfoException
        {
            get
            {
                return _applicationServices_SuperlockWinForKeybankReadingKeyInfoException;
            }

            set
            {
                _applicationServices_SuperlockWinForKeybankReadingKeyInfoException = value;
                Changed( "ApplicationServices_SuperlockWinForKeybankReadingKeyInfoException" );
            }
        }

        /// <summary>
        /// The name abbreviates quantity as "Qty". The wording spells it out, but the literal must
        /// keep "Qty".
        /// </summary>
        [DefaultValue( "An error occurred while reading the quantity information" )]
        public string ApplicationServices_SuperlockWinForKeybankReadingQtyException
        {
            get
            {
                return _applicationServices_SuperlockWinForKeybankReadingQtyException;
            }

            set
            {
                _applicationServices_SuperlockWinForKeybankReadingQtyException = value;
                Changed( "ApplicationServices_SuperlockWinForKeybankReadingQtyException" );
            }
        }

        /// <summary>
        /// The name says "XData" while the default wording says "data information". The literal
        /// follows the name exactly.
        /// </summary>
        [DefaultValue( "An error occurred while reading the data information" )]
        public string ApplicationServices_SuperlockWinForKeybankReadingXDataInfoException
        {
            get
            {
                return _applicationServices_SuperlockWinForKeybankReadingXDataInfoException;
            }

            set
            {
                _applicationServices_SuperlockWinForKeybankReadingXDataInfoException = value;
                Changed( "ApplicationServices_SuperlockWinForKeybankReadingXDataInfoException" );
            }
        }

        [DefaultValue( "An error occurred because the system is corrupted" )]
        public string ApplicationServices_SuperlockWinForKeybankSystemCorruptedException
        {
            get
            {
                return _applicationServices_SuperlockWinForKeybankSystemCorruptedException;
            }

            set
            {
                _applicationServices_SuperlockWinForKeybankSystemCorruptedException = value;
                Changed( "ApplicationServices_SuperlockWinForKeybankSystemCorruptedException" );
            }
        }

        [DefaultValue( "An error occurred because the system is not compatible" )]
        public string ApplicationServices_SuperlockWinForKeybankSystemNotCompatibleException
        {
            get
            {
                return _applicationServices_SuperlockWinForKeybankSystemNotCompatibleException;
            }

            set
            {
                _applicationServices_SuperlockWinForKeybankSystemNotCompatibleException = value;
                Changed( "ApplicationServices_SuperlockWinForKeybankSystemNotCompatibleException" );
            }
        }

        [DefaultValue( "An error occurred while updating the system" )]
        public string ApplicationServices_SuperlockWinForKeybankUpdateSystemException
        {
            get
            {
                return _applicationServices_SuperlockWinForKeybankUpdateSystemException;
            }

            set
            {
                _applicationServices_SuperlockWinForKeybankUpdateSystemException = value;
                Changed( "ApplicationServices_SuperlockWinForKeybankUpdateSystemException" );
            }
        }

        /// <summary>
        /// The BelderiaMox parsing texts are grouped by the value type that failed to parse: Boolean,
        /// date time, integer and string. Record-level failures follow after them.
        /// </summary>
        [DefaultValue( "An error occurred while parsing a Boolean" )]
        public string ApplicationServices_BelderiaMoxBooleanNotValidParsingException
        {
            get
            {
                return _applicationServices_BelderiaMoxBooleanNotValidParsingException;
            }

            set
            {
                _applicationServices_BelderiaMoxBooleanNotValidParsingException = value;
                Changed( "ApplicationServices_BelderiaMoxBooleanNotValidParsingException" );
            }
        }

        [DefaultValue( "An error occurred while parsing a date time" )]
        public string ApplicationServices_BelderiaMoxDateTimeNotValidParsingException
        {
            get
            {
                return _applicationServices_BelderiaMoxDateTimeNotValidParsingException;
            }

            set
            {
                _applicationServices_BelderiaMoxDateTimeNotValidParsingException = value;
                Changed( "ApplicationServices_BelderiaMoxDateTimeNotValidParsingException" );
            }
        }

        [DefaultValue( "An error occurred while parsing an integer" )]
        public string ApplicationServices_BelderiaMoxIntegerNotValidParsingException
        {
            get
            {
                return _applicationServices_BelderiaMoxIntegerNotValidParsingException;
            }

            set
            {
                _applicationServices_BelderiaMoxIntegerNotValidParsingException = value;
                Changed( "ApplicationServices_BelderiaMoxIntegerNotValidParsingException" );
            }
        }

        [DefaultValue( "An error occurred while parsing a string" )]
        public string ApplicationServices_BelderiaMoxStringNotValidParsingException
        {
            get
            {
                return _applicationServices_BelderiaMoxStringNotValidParsingException;
            }

            set
            {
                _applicationServices_BelderiaMoxStringNotValidParsingException = value;
                Changed( "ApplicationServices_BelderiaMoxStringNotValidParsingException" );
            }
        }

        /// <summary>
        /// "Already parsed" and "not found" come in pairs for the checksum and for the locking
        /// plan. Each member of a pair is a separate property.
        /// </summary>
        [DefaultValue( "An error occurred because the checksum is already parsed" )]
        public string ApplicationServices_BelderiaMoxChecksumAlreadyParsedException
        {
            get
            {
                return _applicationServices_BelderiaMoxChecksumAlreadyParsedException;
            }

            set
            {
                _applicationServices_BelderiaMoxChecksumAlreadyParsedException = value;
                Changed( "ApplicationServices_BelderiaMoxChecksumAlreadyParsedException" );
            }
        }

        [DefaultValue( "An error occurred because the checksum was not found" )]
        public string ApplicationServices_BelderiaMoxChecksumNotFoundException
        {
            get
            {
                return _applicationServices_BelderiaMoxChecksumNotFoundException;
            }

            set
            {
                _applicationServices_BelderiaMoxChecksumNotFoundException = value;
                Changed( "ApplicationServices_BelderiaMoxChecksumNotFoundException" );
            }
        }

        [DefaultValue( "An error occurred because the checksum is not valid" )]
        public string ApplicationServices_BelderiaMoxChecksumNotValidException
        {
            get
            {
                return _applicationServices_BelderiaMoxChecksumNotValidException;
            }

            set
            {
                _applicationServices_BelderiaMoxChecksumNotValidException = value;
                Changed( "ApplicationServices_BelderiaMoxChecksumNotValidException" );
            }
        }

        /// <summary>
        /// The locking plan pair mirrors the checksum pair above, with not found first here and
        /// already parsed next.
        /// </summary>
        [DefaultValue( "An error occurred because the locking plan was not found" )]
        public string ApplicationServices_BelderiaMoxLockingPlanNotFoundException
        {
            get
            {
                return _applicationServices_BelderiaMoxLockingPlanNotFoundException;
            }

            set
            {
                _applicationServices_BelderiaMoxLockingPlanNotFoundException = value;
                Changed( "ApplicationServices_BelderiaMoxLockingPlanNotFoundException" );
            }
        }

        [DefaultValue( "An error occurred because the locking plan is already parsed" )]
        public string ApplicationServices_BelderiaMoxLockingPlanAlreadyParsedException
        {
            get
            {
                return _applicationServices_BelderiaMoxLockingPlanAlreadyParsedException;
            }

            set
            {
                _applicationServices_BelderiaMoxLockingPlanAlreadyParsedException = value;
                Changed( "ApplicationServices_BelderiaMoxLockingPlanAlreadyParsedException" );
            }
        }

        /// <summary>
        /// The name carries "ParsingException" while the wording speaks of a record ID that is not
        /// valid. The notification literal follows the name.
        /// </summary>
        [DefaultValue( "An error occurred because the record ID is not valid" )]
        public string ApplicationServices_BelderiaMoxRecordIDNotValidParsingException
        {
            get
            {
                return _applicationServices_BelderiaMoxRecordIDNotValidParsingException;
            }

            set
            {
                _applicationServices_BelderiaMoxRecordIDNotValidParsingException = value;
                Changed( "ApplicationServices_BelderiaMoxRecordIDNotValidParsingException" );
            }
        }

        /// <summary>
        /// This wording is identical to the BelderiaMox Boolean parsing entry, but the two are
        /// separate properties. Editing one leaves the other unchanged, so a translation has to set
        /// both.
        /// </summary>
        [DefaultValue( "An error occurred while parsing a Boolean" )]
        public string ApplicationServices_BakBooleanNotValidParsingException
        {
            get
            {
                return _applicationServices_BakBooleanNotValidParsingException;
            }

            set
            {
                _applicationServices_BakBooleanNotValidParsingException = value;
                Changed( "ApplicationServices_BakBooleanNotValidParsingException" );
            }
        }

        /// <summary>
        /// Same default text as the BelderiaMox date time entry, and still an independent property
        /// that has to be edited on its own.
        /// </summary>
        [DefaultValue( "An error occurred while parsing a date time" )]
        public string ApplicationServices_BakDateTimeNotValidParsingException
        {
            get
            {
                return _applicationServices_BakDateTimeNotValidParsingException;
            }

            set
            {
                _applicationServices_BakDateTimeNotValidParsingException = value;
                Changed( "ApplicationServices_BakDateTimeNotValidParsingException" );
            }
        }

        /// <summary>
        /// Same default text as the BelderiaMox integer entry. It is stored and notified separately.
        /// </summary>
        [DefaultValue( "An error occurred while parsing an integer" )]
        public string ApplicationServices_BakIntegerNotValidParsingException
        {
            get
            {
                return _applicationServices_BakIntegerNotValidParsingException;
            }

            set
            {
                _applicationServices_BakIntegerNotValidParsingException = value;
                Changed( "ApplicationServices_BakIntegerNotValidParsingException" );
            }
        }

        /// <summary>
        /// Same default text as the BelderiaMox string entry. It is stored and notified separately.
        /// </summary>
        [DefaultValue( "An error occurred while parsing a string" )]
        public string ApplicationServices_BakStringNotValidParsingException
        {
            get
            {
                return _applicationServices_BakStringNotValidParsingException;
            }

            set
            {
                _applicationServices_BakStringNotValidParsingException = value;
                Changed( "ApplicationServices_BakStringNotValidParsingException" );
            }
        }

        /// <summary>
        /// The Bak checksum entries repeat the BelderiaMox checksum wordings. Each is its own property
        /// and its own notification.
        /// </summary>
        [DefaultValue( "An error occurred because the checksum is already parsed" )]
        public string ApplicationServices_BakChecksumAlreadyParsedException
        {
            get
            {
                return _applicationServices_BakChecksumAlreadyParsedException;
            }

            set
            {
                _applicationServices_BakChecksumAlreadyParsedException = value;
                Changed( "ApplicationServices_BakChecksumAlreadyParsedException" );
            }
        }

        /// <summary>
        /// Same wording as the BelderiaMox "checksum was not found" text, kept as a separate property.
        /// </summary>
        [DefaultValue( "An error occurred because the checksum was not found" )]
        public string ApplicationServices_BakChecksumNotFoundException
        {
            get
            {
                return _applicationServices_BakChecksumNotFoundException;
            }

            set
            {
                _applicationServices_BakChecksumNotFoundException = value;
                Changed( "ApplicationServices_BakChecksumNotFoundException" );
            }
        }

        /// <summary>
        /// Same wording as the BelderiaMox "checksum is not valid" text, kept as a separate property.
        /// </summary>
        [DefaultValue( "An error occurred because the checksum is not valid" )]
        public string ApplicationServices_BakChecksumNotValidException
        {
            get
            {
                return _applicationServices_BakChecksumNotValidException;
            }

            set
            {
                _applicationServices_BakChecksumNotValidException = value;
                Changed( "ApplicationServices_BakChecksumNotValidException" );
            }
        }

        /// <summary>
        /// This is the Bak counterpart to the BelderiaMox record ID entry, but it is worded around a
        /// record tag.
        /// </summary>
        [DefaultValue( "An error occurred because the record tag is not valid" )]
        public string ApplicationServices_BakRecordTagNotValidParsingException
        {
            get
            {
                return _applicationServices_BakRecordTagNotValidParsingException;
            }

            set
            {
                _applicationServices_BakRecordTagNotValidParsingException = value;
                Changed( "ApplicationServices_BakRecordTagNotValidParsingException" );
            }
        }

        /// <summary>
        /// The Bak system record has the same already parsed and not found pair as the checksum
        /// entries.
        /// </summary>
        [DefaultValue( "An error occurred because the system record is already parsed" )]
        public string ApplicationServices_BakSystemRecordAlreadyParsedException
        {
            get
            {
                return _applicationServices_BakSystemRecordAlreadyParsedException;
            }

            set
            {
                _applicationServices_BakSystemRecordAlreadyParsedException = value;
                Changed( "ApplicationServices_BakSystemRecordAlreadyParsedException" );
            }
        }

        [DefaultValue( "An error occurred because the system record was not found" )]
        public string ApplicationServices_BakSystemRecordNotFoundException
        {
            get
            {
                return _applicationServices_BakSystemRecordNotFoundException;
            }

            set
            {
                _applicationServices_BakSystemRecordNotFoundException = value;
                Changed( "ApplicationServices_BakSystemRecordNotFoundException" );
            }
        }

        /// <summary>
        /// The default wording spells out the term that "Iv" abbreviates in the property name. Keep
        /// the two consistent if either is edited.
        /// </summary>
        [DefaultValue( "An error occurred because the Initial Vector value is not valid" )]
        public string ApplicationServices_EncryptionServiceIvValueNotValidException
        {
            get
            {
                return _applicationServices_EncryptionServiceIvValueNotValidException;
            }

            set
            {
                _applicationServices_EncryptionServiceIvValueNotValidException = value;
                Changed( "ApplicationServices_EncryptionServiceIvValueNotValidException" );
            }
        }

        /// <summary>
        /// This covers the case where both the key and the Initial Vector are rejected together. It
        /// is a separate text from the key-only and IV-only entries below and above.
        /// </summary>
        [DefaultValue( "An error occurred because the key and Initial Vector value are not valid" )]
        public string ApplicationServices_EncryptionServiceKeyAndIvValueNotValidException
        {
            get
            {
                return _applicationServices_EncryptionServiceKeyAndIvValueNotValidException;
            }

            set
            {
                _applicationServices_EncryptionServiceKeyAndIvValueNotValidException = value;
                Changed( "ApplicationServices_EncryptionServiceKeyAndIvValueNotValidException" );
            }
        }

        /// <summary>
        /// This is the key-only counterpart of the IV entry above. All three encryption texts
        /// notify independently.
        /// </summary>
        [DefaultValue( "An error occurred because the key value is not valid" )]
        public string ApplicationServices_EncryptionServiceKeyValueNotValidException
        {
            get
            {
                return _applicationServices_EncryptionServiceKeyValueNotValidException;
            }

            set
            {
                _applicationServices_EncryptionServiceKeyValueNotValidException = value;
                Changed( "ApplicationServices_EncryptionServiceKeyValueNotValidException" );
            }
        }

        /// <summary>
        /// Password and username have separate texts here. The combined "username or password is
        /// incorrect" wording lives under UserAuthenticationException further down.
        /// </summary>
        [DefaultValue( "An error occurred because the password is not valid" )]
        public string ApplicationServices_UserAuthenticationPasswordNotValidException
        {
            get
            {
                return _applicationServices_UserAuthenticationPasswordNotValidException;
            }

            set
            {
                _applicationServices_UserAuthenticationPasswordNotValidException = value;
                Changed( "ApplicationServices_UserAuthenticationPasswordNotValidException" );
            }
        }

        [DefaultValue( "An error occurred because the username is not valid" )]
        public string ApplicationServices_UserAuthenticationUsernameNotValidException
        {
            get
            {
                return _applicationServices_UserAuthenticationUsernameNotValidException;
            }

            set
            {
                _applicationServices_UserAuthenticationUsernameNotValidException = value;
                Changed( "ApplicationServices_UserAuthenticationUsernameNotValidException" );
            }
        }

        /// <summary>
        /// The property name has no Exception suffix, unlike most entries. The notification literal
        /// repeats the name exactly as written, and it has to stay that way for listeners to match.
        /// </summary>
        [DefaultValue( "An error occurred while authenticating because the installation is not active" )]
        public string ApplicationServices_UserCannotBeAuthenticatedBecauseInstallationIsNotActive
        {
            get
            {
                return _applicationServices_UserCannotBeAuthenticatedBecauseInstallationIsNotActive;
            }

            set
            {
                _applicationServices_UserCannotBeAuthenticatedBecauseInstallationIsNotActive = value;
                Changed( "ApplicationServices_UserCannotBeAuthenticatedBecauseInstallationIsNotActive" );
            }
        }

        [DefaultValue( "An error occurred while authenticating because the user is not active" )]
        public string ApplicationServices_UserCannotBeAuthenticatedBecauseIsNotActiveException
        {
            get
            {
                return _applicationServices_UserCannotBeAuthenticatedBecauseIsNotActiveException;
            }

            set
            {
                _applicationServices_UserCannotBeAuthenticatedBecauseIsNotActiveException = value;
                Changed( "ApplicationServices_UserCannotBeAuthenticatedBecauseIsNotActiveException" );
            }
        }

        /// <summary>
        /// Like the installation entry above, this name lacks the Exception suffix, and the literal
        /// in the setter mirrors it.
        /// </summary>
        [DefaultValue( "An error occurred while authenticating because the user is not allowed on this installation" )]
        public string ApplicationServices_UserCannotBeAuthenticatedBecauseIsNotAllowedOnThisInstallation
        {
            get
            {
                return _applicationServices_UserCannotBeAuthenticatedBecauseIsNotAllowedOnThisInstallation;
            }

            set
            {
                _applicationServices_UserCannotBeAuthenticatedBecauseIsNotAllowedOnThisInstallation = value;
                Changed( "ApplicationServices_UserCannotBeAuthenticatedBecauseIsNotAllowedOnThisInstallation" );
            }
        }

        /// <summary>
        /// The wording refers to a user already logged in. The name says "ItIs", and the literal
        /// has to keep that spelling.
        /// </summary>
        [DefaultValue( "An error occurred while authenticating because the user is already logged in" )]
        public string ApplicationServices_UserCannotBeAuthenticatedBecauseItIsAlreadyLoggedInException
        {
            get
            {
                return _applicationServices_UserCannotBeAuthenticatedBecauseItIsAlreadyLoggedInException;
            }

            set
            {
                _applicationServices_UserCannotBeAuthenticatedBecauseItIsAlreadyLoggedInException = value;
                Changed( "ApplicationServices_UserCannotBeAuthenticatedBecauseItIsAlreadyLoggedInException" );
            }
        }

        [DefaultValue( "An error occurred because the user type is not accepted for login" )]
        public string ApplicationServices_UserTypeNotAcceptedForLogInException
        {
            get
            {
                return _applicationServices_UserTypeNotAcceptedForLogInException;
            }

            set
            {
                _applicationServices_UserTypeNotAcceptedForLogInException = value;
                Changed( "ApplicationServices_UserTypeNotAcceptedForLogInException" );
            }
        }

        /// <summary>
        /// The theme texts cover loading the theme and finding its thumbnail separately.
        /// </summary>
        [DefaultValue( "An error occurred while loading theme" )]
        public string ApplicationServices_ThemeCannotBeLoadedException
        {
            get
            {
                return _applicationServices_ThemeCannotBeLoadedException;
            }

            set
            {
                _applicationServices_ThemeCannotBeLoadedException = value;
                Changed( "ApplicationServices_ThemeCannotBeLoadedException" );
            }
        }

        [DefaultValue( "An error occurred because the theme thumbnail cannot be found" )]
        public string ApplicationServices_ThemeThumbnailCannotBeFoundException
        {
            get
            {
                return _applicationServices_ThemeThumbnailCannotBeFoundException;
            }

            set
            {
                _applicationServices_ThemeThumbnailCannotBeFoundException = value;
                Changed( "ApplicationServices_ThemeThumbnailCannotBeFoundException" );
            }
        }

        [DefaultValue( "An error occurred because the top menu option is not found" )]
        public string ApplicationServices_TopMenuOptionNotFoundException
        {
            get
            {
                return _applicationServices_TopMenuOptionNotFoundException;
            }

            set
            {
                _applicationServices_TopMenuOptionNotFoundException = value;
                Changed( "ApplicationServices_TopMenuOptionNotFoundException" );
            }
        }

        [DefaultValue( "An error occurred because the control template was not found" )]
        public string ApplicationServices_ControlTemplateNotFoundException
        {
            get
            {
                return _applicationServices_ControlTemplateNotFoundException;
            }

            set
            {
                _applicationServices_ControlTemplateNotFoundException = value;
                Changed( "ApplicationServices_ControlTemplateNotFoundException" );
            }
        }

        /// <summary>
        /// Data templates and styles each have an "already registered" and a "not found" text. The
        /// four notify under four distinct names.
        /// </summary>
        [DefaultValue( "An error occurred because the data template is already registered" )]
        public string ApplicationServices_DataTemplateAlreadyRegisteredException
        {
            get
            {
                return _applicationServices_DataTemplateAlreadyRegisteredException;
            }

            set
            {
                _applicationServices_DataTemplateAlreadyRegisteredException = value;
                Changed( "ApplicationServices_DataTemplateAlreadyRegisteredException" );
            }
        }

        [DefaultValue( "An error occurred because the data template was not found" )]
        public string ApplicationServices_DataTemplateNotFoundException
        {
            get
            {
                return _applicationServices_DataTemplateNotFoundException;
            }

            set
            {
                _applicationServices_DataTemplateNotFoundException = value;
                Changed( "ApplicationServices_DataTemplateNotFoundException" );
            }
        }

        [DefaultValue( "An error occurred because the style is already registered" )]
        public string ApplicationServices_StyleAlreadyRegisteredException
        {
            get
            {
                return _applicationServices_StyleAlreadyRegisteredException;
            }

            set
            {
                _applicationServices_StyleAlreadyRegisteredException = value;
                Changed( "ApplicationServices_StyleAlreadyRegisteredException" );
            }
        }

        [DefaultValue( "An error occurred because the style was not found" )]
        public string ApplicationServices_StyleNotFoundException
        {
            get
            {
                return _applicationServices_StyleNotFoundException;
            }

            set
            {
                _applicationServices_StyleNotFoundException = value;
                Changed( "ApplicationServices_StyleNotFoundException" );
            }
        }

        [DefaultValue( "An error occurred because the database value is not valid" )]
        public string ApplicationServices_UpdateServiceIDatabaseValueNotValidException
        {
            get
            {
                return _applicationServices_UpdateServiceIDatabaseValueNotValidException;
            }

            set
            {
                _applicationServices_UpdateServiceIDatabaseValueNotValidException = value;
                Changed( "ApplicationServices_UpdateServiceIDatabaseValueNotValidException" );
            }
        }

        /// <summary>
        /// The name reads "IDBConnection", and the literal repeats that exact casing.
        /// </summary>
        [DefaultValue( "An error occurred because the database connection value is not valid" )]
        public string ApplicationServices_UpdateServiceIDBConnectionValueNotValidException
        {
            get
            {
                return _applicationServices_UpdateServiceIDBConnectionValueNotValidException;
            }

            set
            {
                _applicationServices_UpdateServiceIDBConnectionValueNotValidException = value;
                Changed( "ApplicationServices_UpdateServiceIDBConnectionValueNotValidException" );
            }
        }

        [DefaultValue( "An error occurred because the string value is not valid" )]
        public string ApplicationServices_UpdateServiceStringValueNotValidException
        {
            get
            {
                return _applicationServices_UpdateServiceStringValueNotValidException;
            }

            set
            {
                _applicationServices_UpdateServiceStringValueNotValidException = value;
                Changed( "ApplicationServices_UpdateServiceStringValueNotValidException" );
            }
        }

        /// <summary>
        /// This is the duplicate case for adding a user right. The wording says "already added" to
        /// match the name.
        /// </summary>
        [DefaultValue( "An error occurred because the user right is already added" )]
        public string ApplicationServices_UserRightAlreadyAddedException
        {
            get
            {
                return _applicationServices_UserRightAlreadyAddedException;
            }

            set
            {
                _applicationServices_UserRightAlreadyAddedException = value;
                Changed( "ApplicationServices_UserRightAlreadyAddedException" );
            }
        }

        /// <summary>
        /// This text and the next both concern things that are not implemented. One is about an
        /// operation an item type does not allow, the other about an evaluation mode. They are
        /// distinct properties.
        /// </summary>
        [DefaultValue( "An error occurred because the user right item type does not allow the operation because it is not implemented" )]
        public string ApplicationServices_UserRightItemTypeAllowOperationNotImplementedException
        {
            get
            {
                return _applicationServices_UserRightItemTypeAllowOperationNotImplementedException;
            }

            set
            {
                _applicationServices_UserRightItemTypeAllowOperationNotImplementedException = value;
                Changed( "ApplicationServices_UserRightItemTypeAllowOperationNotImplementedException" );
            }
        }

        [DefaultValue( "An error occurred because the item type evaluation mode is not implemented" )]
        public string ApplicationServices_UserRightItemTypeEvaluationModeNotImplementedException
        {
            get
            {
                return _applicationServices_UserRightItemTypeEvaluationModeNotImplementedException;
            }

            set
            {
                _applicationServices_UserRightItemTypeEvaluationModeNotImplementedException = value;
                Changed( "ApplicationServices_UserRightItemTypeEvaluationModeNotImplementedException" );
            }
        }

        /// <summary>
        /// This is the general parse failure text for user rights, distinct from the duplicate-add
        /// and not-implemented texts above.
        /// </summary>
        [DefaultValue( "An error occurred while parsing the user rights" )]
        public string ApplicationServices_UserRightsParseException
        {
            get
            {
                return _applicationServices_UserRightsParseException;
            }

            set
            {
                _applicationServices_UserRightsParseException = value;
                Changed( "ApplicationServices_UserRightsParseException" );
            }
        }

        /// <summary>
        /// The property name has no suffix after the group prefix. Its wording names a whole area
        /// rather than one specific case.
        /// </summary>
        [DefaultValue( "An error related to application services occurred" )]
        public string ApplicationServices
        {
            get
            {
                return _applicationServices;
            }

            set
            {
                _applicationServices = value;
                // The name passed here is the bare group name, with no underscore part. It must
                // still equal the property name exactly.
                Changed( "ApplicationServices" );
            }
        }

        /// <summary>
        /// The two field picker texts differ only in which list was searched, available items or
        /// selected field items.
        /// </summary>
        [DefaultValue( "An error occurred because the field was not found in field picker available items" )]
        public string UIModelBaseException_FieldNotFoundInFieldPickerAvailableItemsException
        {
            get
            {
                return _uIModelBaseException_FieldNotFoundInFieldPickerAvailableItemsException;
            }

            set
            {
                _uIModelBaseException_FieldNotFoundInFieldPickerAvailableItemsException = value;
                Changed( "UIModelBaseException_FieldNotFoundInFieldPickerAvailableItemsException" );
            }
        }

        [DefaultValue( "An error occurred because the field was not found in field picker selected field items" )]
        public string UIModelBaseException_FieldNotFoundInFieldPickerSelectedFieldItemsException
        {
            get
            {
                return _uIModelBaseException_FieldNotFoundInFieldPickerSelectedFieldItemsException;
            }

            set
            {
                _uIModelBaseException_FieldNotFoundInFieldPickerSelectedFieldItemsException = value;
                Changed( "UIModelBaseException_FieldNotFoundInFieldPickerSelectedFieldItemsException" );
            }
        }

        /// <summary>
        /// This entry and the one at "SystemNotFoundInSystemsOpenedCollection" have near-duplicate
        /// names and meanings but different wordings. Each is notified under its own name, so they
        /// are not interchangeable.
        /// </summary>
        [DefaultValue( "An error occurred because the system was not found in systems opened collection" )]
        public string UIModelBaseException_SystemInSystemsOpenedCollectionNotFoundException
        {
            get
            {
                return _uIModelBaseException_SystemInSystemsOpenedCollectionNotFoundException;
            }

            set
            {
                _uIModelBaseException_SystemInSystemsOpenedCollectionNotFoundException = value;
                Changed( "UIModelBaseException_SystemInSystemsOpenedCollectionNotFoundException" );
            }
        }

        /// <summary>
        /// This is the duplicate-add case for the opened systems collection, the counterpart to the
        /// two not-found texts.
        /// </summary>
        [DefaultValue( "An error occurred because the system is already added to the collection of opened systems" )]
        public string UIModelBaseException_SystemIsAlreadyAddedInSystemsOpenedCollectionException
        {
            get
            {
                return _uIModelBaseException_SystemIsAlreadyAddedInSystemsOpenedCollectionException;
            }

            set
            {
                _uIModelBaseException_SystemIsAlreadyAddedInSystemsOpenedCollectionException = value;
                Changed( "UIModelBaseException_SystemIsAlreadyAddedInSystemsOpenedCollectionException" );
            }
        }

        /// <summary>
        /// This one is worded with "the collection of opened systems", while the entry above says
        /// "systems opened collection". They are separate properties.
        /// </summary>
        [DefaultValue( "An error occurred because the system was not found in the collection of opened systems" )]
        public string UIModelBaseException_SystemNotFoundInSystemsOpenedCollectionException
        {
            get
            {
                return _uIModelBaseException_SystemNotFoundInSystemsOpenedCollectionException;
            }

            set
            {
                _uIModelBaseException_SystemNotFoundInSystemsOpenedCollectionException = value;
                Changed( "UIModelBaseException_SystemNotFoundInSystemsOpenedCollectionException" );
            }
        }

        /// <summary>
        /// The four "already restricted" texts differ only in the restriction source: installation
        /// type, system type, custom restriction, user right or user type. Each one notifies under
        /// its own name.
        /// </summary>
        [DefaultValue( "An error occurred because the UI is already restricted by installation type" )]
        public string UIModelBaseException_UIAlreadyRestrictedByInstallationTypeException
        {
            get
            {
                return _uIModelBaseException_UIAlreadyRestrictedByInstallationTypeException;
            }

            set
            {
                _uIModelBaseException_UIAlreadyRestrictedByInstallationTypeException = value;
                Changed( "UIModelBaseException_UIAlreadyRestrictedByInstallationTypeException" );
            }
        }

        [DefaultValue( "An error occurred because the UI is already restricted by system type" )]
        public string UIModelBaseException_UIAlreadyRestrictedBySystemTypeException
        {
            get
            {
                return _uIModelBaseException_UIAlreadyRestrictedBySystemTypeException;
            }

            set
            {
                _uIModelBaseException_UIAlreadyRestrictedBySystemTypeException = value;
                Changed( "UIModelBaseException_UIAlreadyRestrictedBySystemTypeException" );
            }
        }

        [DefaultValue( "An error occurred because the UI is already restricted by this custom restriction" )]
        public string UIModelBaseException_UIAlreadyRestrictedByThisCustomRestrictionException
        {
            get
            {
                return _uIModelBaseException_UIAlreadyRestrictedByThisCustomRestrictionException;
            }

            set
            {
                _uIModelBaseException_UIAlreadyRestrictedByThisCustomRestrictionException = value;
                Changed( "UIModelBaseException_UIAlreadyRestrictedByThisCustomRestrictionException" );
            }
        }

        /// <summary>
        /// The property name is singular ("UserRight"), while the default wording says "user
        /// rights". The literal follows the name, not the wording.
        /// </summary>
        [DefaultValue( "An error occurred because the UI is already restricted by user rights" )]
        public string UIModelBaseException_UIAlreadyRestrictedByUserRightException
        {
            get
            {
                return _uIModelBaseException_UIAlreadyRestrictedByUserRightException;
            }

            set
            {
                _uIModelBaseException_UIAlreadyRestrictedByUserRightException = value;
                Changed( "UIModelBaseException_UIAlreadyRestrictedByUserRightException" );
            }
        }

        [DefaultValue( "An error occurred because the UI is already restricted by user type" )]
        public string UIModelBaseException_UIAlreadyRestrictedByUserTypeException
        {
            get
            {
                return _uIModelBaseException_UIAlreadyRestrictedByUserTypeException;
            }

            set
            {
                _uIModelBaseException_UIAlreadyRestrictedByUserTypeException = value;
                Changed( "UIModelBaseException_UIAlreadyRestrictedByUserTypeException" );
            }
        }

        /// <summary>
        /// The name says "NotMatchesWith", and the setter literal must keep that exact spelling.
        /// </summary>
        [DefaultValue( "An error occurred because the UI custom function type does not match the previous" )]
        public string UIModelBaseException_UICustomFunctionTypeNotMatchesWithPreviousException
        {
            get
            {
                return _uIModelBaseException_UICustomFunctionTypeNotMatchesWithPreviousException;
            }

            set
            {
                _uIModelBaseException_UICustomFunctionTypeNotMatchesWithPreviousException = value;
                Changed( "UIModelBaseException_UICustomFunctionTypeNotMatchesWithPreviousException" );
            }
        }

        [DefaultValue( "An error occurred because the UI custom function type is not valid" )]
        public string UIModelBaseException_UICustomFunctionTypeNotValidException
        {
            get
            {
                return _uIModelBaseException_UICustomFunctionTypeNotValidException;
            }

            set
            {
                _uIModelBaseException_UICustomFunctionTypeNotValidException = value;
                Changed( "UIModelBaseException_UICustomFunctionTypeNotValidException" );
            }
        }

        [DefaultValue( "An error occurred while executing a UI custom restriction" )]
        public string UIModelBaseException_UICustomRestrictionExecutionException
        {
            get
            {
                return _uIModelBaseException_UICustomRestrictionExecutionException;
            }

            set
            {
                _uIModelBaseException_UICustomRestrictionExecutionException = value;
                Changed( "UIModelBaseException_UICustomRestrictionExecutionException" );
            }
        }

        /// <summary>
        /// Like ApplicationServices, this property carries only the group name, and its wording is
        /// general for the UI model area.
        /// </summary>
        [DefaultValue( "An error related to UI model occurred" )]
        public string UIModelBaseException
        {
            get
            {
                return _uIModelBaseException;
            }

            set
            {
                _uIModelBaseException = value;
                // The notification name is the bare group name and must stay equal to the property
                // name.
                Changed( "UIModelBaseException" );
            }
        }

        /// <summary>
        /// This is the combined credential failure text, separate from the per-field username and
        /// password texts under ApplicationServices.
        /// </summary>
        [DefaultValue( "An error occurred because the username or password is incorrect" )]
        public string UserAuthenticationException_IncorrectUsernameOrPasswordException
        {
            get
            {
                return _userAuthenticationException_IncorrectUsernameOrPasswordException;
            }

            set
            {
                _userAuthenticationException_IncorrectUsernameOrPasswordException = value;
                Changed( "UserAuthenticationException_IncorrectUsernameOrPasswordException" );
            }
        }

        /// <summary>
        /// This text concerns an authentication result that is not valid, not the credentials
        /// themselves.
        /// </summary>
        [DefaultValue( "An error occurred because the user authentication result is not valid" )]
        public string UserAuthenticationException_UserAuthenticationResultNotValidException
        {
            get
            {
                return _userAuthenticationException_UserAuthenticationResultNotValidException;
            }

            set
            {
                _userAuthenticationException_UserAuthenticationResultNotValidException = value;
                Changed( "UserAuthenticationException_UserAuthenticationResultNotValidException" );
            }
        }

        /// <summary>
        /// A general wording for the user authentication area, named with the group prefix alone.
        /// </summary>
        [DefaultValue( "An error related to user authentication occurred" )]
        public string UserAuthenticationException
        {
            get
            {
                return _userAuthenticationException;
            }

            set
            {
                _userAuthenticationException = value;
                // The notification name must stay equal to the property name.
                Changed( "UserAuthenticationException" );
            }
        }
    }
}
