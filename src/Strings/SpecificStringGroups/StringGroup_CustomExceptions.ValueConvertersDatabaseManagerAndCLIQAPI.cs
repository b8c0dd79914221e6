/*
 * Holds replaceable message texts for value-converter, entity, database-manager, CLIQ API and
 * online errors as string properties of a partial string group. Each property has a getter that
 * returns its backing field unchanged and a setter that stores the new text and then calls Changed
 * with the property's own name. This lets anything watching the group learn which text was
 * replaced. The DefaultValue attribute on each property carries the built-in English text, but
 * neither accessor reads it. Five online texts carry a {0} placeholder that callers fill in when
 * formatting.
 */
using System.ComponentModel;

namespace Strings.SpecificStringGroups
{
    /// <summary>String group for custom exceptions.</summary>
    public partial class StringGroup_CustomExceptions : StringGroupBase
    {
        #region Exceptions Groups

        /// <summary>Value converters BASE exception.</summary>
        [DefaultValue("An error occurred because the function for converting the value back is not implemented")]
        public string ValueConvertersBaseException_ConvertBackForValueConverterNotImplementedException
        {
            // The getter returns the backing field as is and never falls back to the DefaultValue
            // text, so that text appears here only if something stored it in the field.
            get => _valueConvertersBaseException_ConvertBackForValueConverterNotImplementedException;
            // The field is written before Changed runs, so a handler that reads this property
            // during the notification already sees the new text. If an exception escapes Changed,
            // the new text stays stored anyway.
            set { _valueConvertersBaseException_ConvertBackForValueConverterNotImplementedException = value; Changed(nameof(ValueConvertersBaseException_ConvertBackForValueConverterNotImplementedException)); }
        }

        /// <summary>Value converters exception.</summary>
        [DefaultValue("An error related to the value converters occurred")]
        public string ValueConvertersBaseException
        {
            // The setter accepts any string without checking it, so null or an empty string stored
            // there comes straight back out of this getter.
            get => _valueConvertersBaseException;
            // No comparison with the current value is made, so assigning the same text twice
            // raises Changed twice. Callers that want to avoid redundant notifications must
            // compare first.
            set { _valueConvertersBaseException = value; Changed(nameof(ValueConvertersBaseException)); }
        }
        #region Entity Exceptions

        /// <summary>User is not Active exception.</summary>
        [DefaultValue("An error occurred because the user is not active")]
        public string EntityException_UserIsNotActiveException
        {
            // Each of the four entity texts keeps its own backing field and its own notification,
            // so replacing one leaves the other three untouched.
            get => _entityException_UserIsNotActiveException;
            // nameof yields the full property name "EntityException_UserIsNotActiveException",
            // prefix included, and that is the key Changed receives. The shorter exception name in
            // the summary is never passed.
            set { _entityException_UserIsNotActiveException = value; Changed(nameof(EntityException_UserIsNotActiveException)); }
        }

        /// <summary>User is Deleted exception.</summary>
        [DefaultValue("An error occurred because the user is deleted")]
        public string EntityException_UserIsDeletedException
        {
            get => _entityException_UserIsDeletedException;
            // A handler testing names with StartsWith("EntityException_User") matches all four
            // entity properties, so telling them apart needs the full name.
            set { _entityException_UserIsDeletedException = value; Changed(nameof(EntityException_UserIsDeletedException)); }
        }

        /// <summary>User not Allowed in this installation exception.</summary>
        [DefaultValue("An error occurred because the user is not allowed in this installation")]
        public string EntityException_UserNotAllowedInThisInstallationException
        {
            // The text has no placeholder. If it is ever run through string.Format, any literal
            // brace in a replacement text must be doubled, as "{{" or "}}", or a FormatException
            // is thrown.
            get => _entityException_UserNotAllowedInThisInstallationException;
            // Renaming this property changes the nameof result and with it the key handed to
            // Changed. Any listener matching on the old literal name would then stop reacting.
            set { _entityException_UserNotAllowedInThisInstallationException = value; Changed(nameof(EntityException_UserNotAllowedInThisInstallationException)); }
        }

        /// <summary>User installation is not Active exception.</summary>
        [DefaultValue("An error occurred because the user installation is not active")]
        public string EntityException_UserInstallationIsNotActiveException
        {
            // The installation-level text differs from the user-level ones only after
            // "EntityException_User", so a listener that truncates keys at that point cannot
            // distinguish the two cases.
            get => _entityException_UserInstallationIsNotActiveException;
            // Where a serializer that honours the attribute is used, such as XmlSerializer, a
            // value equal to the DefaultValue text is left out of the output, so only changed
            // texts get written.
            set { _entityException_UserInstallationIsNotActiveException = value; Changed(nameof(EntityException_UserInstallationIsNotActiveException)); }
        }

        #endregion

        #endregion

        #region Exceptions
        #region Exceptions (DatabaseManagerException)

        /// <summary>Database Manager exception.</summary>
        [DefaultValue("An error related to database manager occurred")]
        public string DatabaseManagerexception
        {
            // Changed receives the exact spelling "DatabaseManagerexception". Ordinal string
            // comparison is case-sensitive, so a listener checking for "DatabaseManagerException"
            // would not match this key.
            get => _databaseManagerexception;
            // This is the general database-manager text. The more specific texts below keep
            // separate fields, so changing this one alters none of them.
            set { _databaseManagerexception = value; Changed(nameof(DatabaseManagerexception)); }
        }

        /// <summary>Database Manager Rows exception.</summary>
        [DefaultValue("An error related to database manager rows occurred")]
        public string DatabaseManagerRowsException
        {
            // The four properties that follow have the prefix "DatabaseManagerRowsException_"
            // before their own inner name. The link to this parent text exists only in that
            // naming; no code here reads one from the other.
            get => _databaseManagerRowsException;
            set { _databaseManagerRowsException = value; Changed(nameof(DatabaseManagerRowsException)); }
        }

        /// <summary>Database Manager Rows Get Value inner exception.</summary>
        [DefaultValue("An error occurred while getting row value")]
        public string DatabaseManagerRowsException_DatabaseManagerRowsGetValueException
        {
            get => _databaseManagerRowsException_DatabaseManagerRowsGetValueException;
            // Setting this inner text leaves the parent DatabaseManagerRowsException text as it
            // was, and the change raises Changed for this one name only.
            set { _databaseManagerRowsException_DatabaseManagerRowsGetValueException = value; Changed(nameof(DatabaseManagerRowsException_DatabaseManagerRowsGetValueException)); }
        }

        /// <summary>Database Manager Rows Get Field Names inner exception.</summary>
        [DefaultValue("An error occurred while getting the field names")]
        public string DatabaseManagerRowsException_DatabaseManagerRowsGetFieldNamesException
        {
            // The getter does no formatting and returns the text exactly as stored. Since the
            // default text ends without a full stop, any closing punctuation must come from the
            // caller or from the stored text.
            get => _databaseManagerRowsException_DatabaseManagerRowsGetFieldNamesException;
            set { _databaseManagerRowsException_DatabaseManagerRowsGetFieldNamesException = value; Changed(nameof(DatabaseManagerRowsException_DatabaseManagerRowsGetFieldNamesException)); }
        }

        /// <summary>Database Manager Get Row Field Index inner exception.</summary>
        [DefaultValue("An error occurred while getting row field index")]
        public string DatabaseManagerRowsException_DatabaseManagerGetRowFieldIndexException
        {
            // Under the "DatabaseManagerRowsException_" prefix, the inner part here reads
            // "DatabaseManagerGetRowFieldIndexException", without "Rows". Code that builds the key
            // from the prefix plus an assumed inner name must use this exact form.
            get => _databaseManagerRowsException_DatabaseManagerGetRowFieldIndexException;
            set { _databaseManagerRowsException_DatabaseManagerGetRowFieldIndexException = value; Changed(nameof(DatabaseManagerRowsException_DatabaseManagerGetRowFieldIndexException)); }
        }

        /// <summary>Database Manager FetchRows exception.</summary>
        [DefaultValue("An error occurred while retrieving rows")]
        public string DatabaseManagerRowsException_DatabaseManagerFetchRowsException
        {
            // Like its row-related siblings, this setter stores null without complaint and reports
            // it through Changed like any other value.
            get => _databaseManagerRowsException_DatabaseManagerFetchRowsException;
            set { _databaseManagerRowsException_DatabaseManagerFetchRowsException = value; Changed(nameof(DatabaseManagerRowsException_DatabaseManagerFetchRowsException)); }
        }

        /// <summary>Database Manager Query Value exception.</summary>
        [DefaultValue("An error related to database manager query value occurred")]
        public string DatabaseManagerQueryValueException
        {
            // The two query-value texts that follow are keyed as this property's name, an
            // underscore, then the inner name. For example, "DatabaseManagerQueryValueException" +
            // "_" + "DatabaseManagerExecuteQueryValueException".
            get => _databaseManagerQueryValueException;
            set { _databaseManagerQueryValueException = value; Changed(nameof(DatabaseManagerQueryValueException)); }
        }

        /// <summary>DatabaseManagerExecuteQueryValueException exception.</summary>
        [DefaultValue("An error occurred while executing query value")]
        public string DatabaseManagerQueryValueException_DatabaseManagerExecuteQueryValueException
        {
            get => _databaseManagerQueryValueException_DatabaseManagerExecuteQueryValueException;
            // Because the setter has no guard, a caller may store text that no longer equals the
            // DefaultValue attribute. Tools that compare against the attribute will then treat the
            // property as changed.
            set { _databaseManagerQueryValueException_DatabaseManagerExecuteQueryValueException = value; Changed(nameof(DatabaseManagerQueryValueException_DatabaseManagerExecuteQueryValueException)); }
        }

        /// <summary>DatabaseManagerCreateQueryValueException exception.</summary>
        [DefaultValue("An error occurred while creating query value")]
        public string DatabaseManagerQueryValueException_DatabaseManagerCreateQueryValueException
        {
            get => _databaseManagerQueryValueException_DatabaseManagerCreateQueryValueException;
            // The DefaultValue argument must be a compile-time constant, so changing the built-in
            // text means editing the attribute here. Setting the property at run time does not
            // change what the attribute reports.
            set { _databaseManagerQueryValueException_DatabaseManagerCreateQueryValueException = value; Changed(nameof(DatabaseManagerQueryValueException_DatabaseManagerCreateQueryValueException)); }
        }

        /// <summary>Database Manager Query exception.</summary>
        [DefaultValue("An error related to database manager query occurred")]
        public string DatabaseManagerQueryException
        {
            // Query texts are separate from the query-value texts above. Because
            // "DatabaseManagerExecuteQueryException" and
            // "DatabaseManagerExecuteQueryValueException" differ only by "Value", a
            // Contains("ExecuteQuery") test on a notification key matches both.
            get => _databaseManagerQueryException;
            set { _databaseManagerQueryException = value; Changed(nameof(DatabaseManagerQueryException)); }
        }

        /// <summary>DatabaseManagerExecuteQueryException exception. </summary>
        [DefaultValue("An error occurred while executing query")]
        public string DatabaseManagerQueryException_DatabaseManagerExecuteQueryException
        {
            get => _databaseManagerQueryException_DatabaseManagerExecuteQueryException;
            // The assignment happens first and the notification second. Swapping them would let
            // handlers read the old text while being told it had changed.
            set { _databaseManagerQueryException_DatabaseManagerExecuteQueryException = value; Changed(nameof(DatabaseManagerQueryException_DatabaseManagerExecuteQueryException)); }
        }

        /// <summary>DatabaseManagerCreateQueryException exception. </summary>
        [DefaultValue("An error occurred while creating query")]
        public string DatabaseManagerQueryException_DatabaseManagerCreateQueryException
        {
            get => _databaseManagerQueryException_DatabaseManagerCreateQueryException;
            // A listener receiving
            // "DatabaseManagerQueryException_DatabaseManagerCreateQueryException" can split at the
            // first underscore to get the parent name "DatabaseManagerQueryException" and the
            // inner name "DatabaseManagerCreateQueryException".
            set { _databaseManagerQueryException_DatabaseManagerCreateQueryException = value; Changed(nameof(DatabaseManagerQueryException_DatabaseManagerCreateQueryException)); }
        }

        /// <summary>Database Manager Connection exception.</summary>
        [DefaultValue("An error related to database manager connection occurred")]
        public string DatabaseManagerConnectionException
        {
            // Parent text for the open and close connection texts below. All three are stored and
            // notified separately, so a handler must subscribe to each name it cares about.
            get => _databaseManagerConnectionException;
            set { _databaseManagerConnectionException = value; Changed(nameof(DatabaseManagerConnectionException)); }
        }

        /// <summary>DatabaseManagerOpenConnectionException. </summary>
        [DefaultValue("An error occurred while opening connection")]
        public string DatabaseManagerConnectionException_DatabaseManagerOpenConnectionException
        {
            get => _databaseManagerConnectionException_DatabaseManagerOpenConnectionException;
            // The opening and closing texts are independent values, and nothing here keeps their
            // wording consistent with each other.
            set { _databaseManagerConnectionException_DatabaseManagerOpenConnectionException = value; Changed(nameof(DatabaseManagerConnectionException_DatabaseManagerOpenConnectionException)); }
        }

        /// <summary>DatabaseManagerCloseConnectionException. </summary>
        [DefaultValue("An error occurred while closing connection")]
        public string DatabaseManagerConnectionException_DatabaseManagerCloseConnectionException
        {
            get => _databaseManagerConnectionException_DatabaseManagerCloseConnectionException;
            // The stored value is returned without trimming or formatting, so whitespace placed in
            // a replacement text reaches the user as is.
            set { _databaseManagerConnectionException_DatabaseManagerCloseConnectionException = value; Changed(nameof(DatabaseManagerConnectionException_DatabaseManagerCloseConnectionException)); }
        }

        /// <summary>Database Manager Command exception.</summary>
        [DefaultValue("An error related to database manager command occurred")]
        public string DatabaseManagerCommandException
        {
            // Three properties follow under this name as prefix. The last one ends in "Conversion"
            // rather than "Exception", so a filter on keys ending with "Exception" would miss it.
            get => _databaseManagerCommandException;
            set { _databaseManagerCommandException = value; Changed(nameof(DatabaseManagerCommandException)); }
        }

        /// <summary>DatabaseManagerExecuteCommandException exception. </summary>
        [DefaultValue("An error occurred while executing command")]
        public string DatabaseManagerCommandException_DatabaseManagerExecuteCommandException
        {
            get => _databaseManagerCommandException_DatabaseManagerExecuteCommandException;
            // As everywhere in this group, the getter is a plain field read with no side effects,
            // so it can be called repeatedly without raising Changed.
            set { _databaseManagerCommandException_DatabaseManagerExecuteCommandException = value; Changed(nameof(DatabaseManagerCommandException_DatabaseManagerExecuteCommandException)); }
        }

        /// <summary>DatabaseManagerCreateCommandException exception. </summary>
        [DefaultValue("An error occurred while creating command")]
        public string DatabaseManagerCommandException_DatabaseManagerCreateCommandException
        {
            get => _databaseManagerCommandException_DatabaseManagerCreateCommandException;
            // Each set raises Changed exactly once, after the field is updated, and no other
            // property's notification is triggered.
            set { _databaseManagerCommandException_DatabaseManagerCreateCommandException = value; Changed(nameof(DatabaseManagerCommandException_DatabaseManagerCreateCommandException)); }
        }

        /// <summary>Database Manager Command Out Parameter Value Conversion exception.</summary>
        [DefaultValue("An error occurred because the command parameter is out of value")]
        public string DatabaseManagerCommandException_DatabaseManagerCommandOutParameterValueConversion
        {
            get => _databaseManagerCommandException_DatabaseManagerCommandOutParameterValueConversion;
            // nameof keeps the key in step with the property name exactly as written, including
            // its "Conversion" ending, so listeners must use that form.
            set { _databaseManagerCommandException_DatabaseManagerCommandOutParameterValueConversion = value; Changed(nameof(DatabaseManagerCommandException_DatabaseManagerCommandOutParameterValueConversion)); }
        }

        /// <summary>DatabaseManagerRetrieveTableNamesException exception.</summary>
        [DefaultValue("An error occurred while retrieving table names")]
        public string DatabaseManagerException_DatabaseManagerRetrieveTableNamesException
        {
            // This key begins with "DatabaseManagerException_" (upper-case E), while the general
            // property above is "DatabaseManagerexception". Splitting this key at the underscore
            // therefore gives a parent name that, under ordinal comparison, matches no property
            // here.
            get => _databaseManagerException_DatabaseManagerRetrieveTableNamesException;
            set { _databaseManagerException_DatabaseManagerRetrieveTableNamesException = value; Changed(nameof(DatabaseManagerException_DatabaseManagerRetrieveTableNamesException)); }
        }

        /// <summary>DatabaseManagerExistsDatabaseException exception.</summary>
        [DefaultValue("An error occurred because the database manager already exists in database")]
        public string DatabaseManagerException_DatabaseManagerExistsDatabaseException
        {
            get => _databaseManagerException_DatabaseManagerExistsDatabaseException;
            set { _databaseManagerException_DatabaseManagerExistsDatabaseException = value; Changed(nameof(DatabaseManagerException_DatabaseManagerExistsDatabaseException)); }
        }

        #endregion

        #region Runtime / CLIQ API Exceptions

        /// <summary>CLIQ API Exception.</summary>
        [DefaultValue("An error related to the CLIQ API occurred")]
        public string CLIQAPIException
        {
            // Parent text for the CLIQ API group. Every inner text below is keyed as
            // "CLIQAPIException_" followed by its own inner name, and each is stored independently
            // of this one.
            get => _cLIQAPIException;
            set { _cLIQAPIException = value; Changed(nameof(CLIQAPIException)); }
        }

        /// <summary>CLIQAPIMaintenanceWipeElementException inner exception.</summary>
        [DefaultValue("An error occurred while wiping the element")]
        public string CLIQAPIException_CLIQAPIMaintenanceWipeElementException
        {
            get => _cLIQAPIException_CLIQAPIMaintenanceWipeElementException;
            // The inner name here starts with "CLIQAPIMaintenance", unlike the secure-database,
            // random-number, query-and-response and local-PD texts that follow, so prefix filters
            // for those groups leave it out.
            set { _cLIQAPIException_CLIQAPIMaintenanceWipeElementException = value; Changed(nameof(CLIQAPIException_CLIQAPIMaintenanceWipeElementException)); }
        }

        /// <summary>CLIQAPISecureDatabaseDatabaseTablesAlreadyExistException inner exception.</summary>
        [DefaultValue("An error occurred because the secure database tables already exist")]
        public string CLIQAPIException_CLIQAPISecureDatabaseDatabaseTablesAlreadyExistException
        {
            // The six secure-database texts starting here all have "CLIQAPISecureDatabase" as the
            // start of the part after "CLIQAPIException_", so a handler can pick out exactly those
            // six by that test.
            get => _cLIQAPIException_CLIQAPISecureDatabaseDatabaseTablesAlreadyExistException;
            set { _cLIQAPIException_CLIQAPISecureDatabaseDatabaseTablesAlreadyExistException = value; Changed(nameof(CLIQAPIException_CLIQAPISecureDatabaseDatabaseTablesAlreadyExistException)); }
        }

        /// <summary>CLIQAPISecureDatabaseDatabaseTypeNotValidException inner exception.</summary>
        [DefaultValue("An error occurred because the database type is not valid")]
        public string CLIQAPIException_CLIQAPISecureDatabaseDatabaseTypeNotValidException
        {
            get => _cLIQAPIException_CLIQAPISecureDatabaseDatabaseTypeNotValidException;
            // Replacing this text raises Changed with the full name, including the
            // "CLIQAPIException_" prefix. A listener keyed on the inner name alone will not match.
            set { _cLIQAPIException_CLIQAPISecureDatabaseDatabaseTypeNotValidException = value; Changed(nameof(CLIQAPIException_CLIQAPISecureDatabaseDatabaseTypeNotValidException)); }
        }

        /// <summary>CLIQAPISecureDatabaseDatabaseCannotBeConnectedException inner exception.</summary>
        [DefaultValue("An error occurred while connecting to the secure database")]
        public string CLIQAPIException_CLIQAPISecureDatabaseDatabaseCannotBeConnectedException
        {
            get => _cLIQAPIException_CLIQAPISecureDatabaseDatabaseCannotBeConnectedException;
            // Null is stored as given and passed on by the getter. Code that appends this text to
            // other strings gets an empty contribution from null under string concatenation, not
            // an exception.
            set { _cLIQAPIException_CLIQAPISecureDatabaseDatabaseCannotBeConnectedException = value; Changed(nameof(CLIQAPIException_CLIQAPISecureDatabaseDatabaseCannotBeConnectedException)); }
        }

        /// <summary>CLIQAPISecureDatabaseDeleteDatabaseException inner exception.</summary>
        [DefaultValue("An error occurred while deleting the secure database")]
        public string CLIQAPIException_CLIQAPISecureDatabaseDeleteDatabaseException
        {
            get => _cLIQAPIException_CLIQAPISecureDatabaseDeleteDatabaseException;
            // Delete and create (next) keep separate texts, so wording changed for one has to be
            // changed for the other separately if the two should read alike.
            set { _cLIQAPIException_CLIQAPISecureDatabaseDeleteDatabaseException = value; Changed(nameof(CLIQAPIException_CLIQAPISecureDatabaseDeleteDatabaseException)); }
        }

        /// <summary>CLIQAPISecureDatabaseCreateDatabaseException inner exception.</summary>
        [DefaultValue("An error occurred while creating the secure database")]
        public string CLIQAPIException_CLIQAPISecureDatabaseCreateDatabaseException
        {
            get => _cLIQAPIException_CLIQAPISecureDatabaseCreateDatabaseException;
            // Each assignment overwrites the previous text completely. No history is kept, so
            // restoring the attribute text means assigning it again explicitly.
            set { _cLIQAPIException_CLIQAPISecureDatabaseCreateDatabaseException = value; Changed(nameof(CLIQAPIException_CLIQAPISecureDatabaseCreateDatabaseException)); }
        }

        /// <summary>CLIQAPISecureDatabaseCheckDatabaseExistsException inner exception.</summary>
        [DefaultValue("An error occurred while checking if the secure database exists")]
        public string CLIQAPIException_CLIQAPISecureDatabaseCheckDatabaseExistsException
        {
            get => _cLIQAPIException_CLIQAPISecureDatabaseCheckDatabaseExistsException;
            // The existence-check text is the last of the six secure-database texts. Its default
            // wording is plain text with no placeholder or braces.
            set { _cLIQAPIException_CLIQAPISecureDatabaseCheckDatabaseExistsException = value; Changed(nameof(CLIQAPIException_CLIQAPISecureDatabaseCheckDatabaseExistsException)); }
        }

        /// <summary>CLIQAPIRandomNumberRequestedLengthNotValidException inner exception.</summary>
        [DefaultValue("An error occurred because the random number requested length is not valid")]
        public string CLIQAPIException_CLIQAPIRandomNumberRequestedLengthNotValidException
        {
            // Seven random-number texts start here, all with "CLIQAPIRandomNumber" after the group
            // prefix. Of these, five also start with "CLIQAPIRandomNumberGenerator": initialize,
            // save, read, set state and get state.
            get => _cLIQAPIException_CLIQAPIRandomNumberRequestedLengthNotValidException;
            set { _cLIQAPIException_CLIQAPIRandomNumberRequestedLengthNotValidException = value; Changed(nameof(CLIQAPIException_CLIQAPIRandomNumberRequestedLengthNotValidException)); }
        }

        /// <summary>CLIQAPIRandomNumberGenerateGenerateException inner exception.</summary>
        [DefaultValue("An error occurred while generating a random number")]
        public string CLIQAPIException_CLIQAPIRandomNumberGenerateGenerateException
        {
            get => _cLIQAPIException_CLIQAPIRandomNumberGenerateGenerateException;
            // "CLIQAPIRandomNumberGenerateGenerateException" does not start with
            // "CLIQAPIRandomNumberGenerator", since "Generate" and "Generator" differ at their
            // eighth letter, so a Generator prefix filter skips this text.
            set { _cLIQAPIException_CLIQAPIRandomNumberGenerateGenerateException = value; Changed(nameof(CLIQAPIException_CLIQAPIRandomNumberGenerateGenerateException)); }
        }

        /// <summary>CLIQAPIRandomNumberGeneratorInitializeGeneratorException inner exception.</summary>
        [DefaultValue("An error occurred while initializing the random number generator")]
        public string CLIQAPIException_CLIQAPIRandomNumberGeneratorInitializeGeneratorException
        {
            get => _cLIQAPIException_CLIQAPIRandomNumberGeneratorInitializeGeneratorException;
            // Setting this text notifies only this key. The save, read, set-state and get-state
            // texts that follow must each be set separately.
            set { _cLIQAPIException_CLIQAPIRandomNumberGeneratorInitializeGeneratorException = value; Changed(nameof(CLIQAPIException_CLIQAPIRandomNumberGeneratorInitializeGeneratorException)); }
        }

        /// <summary>CLIQAPIRandomNumberGeneratorSaveToDatabaseException inner exception.</summary>
        [DefaultValue("An error occurred while saving the random number to the database")]
        public string CLIQAPIException_CLIQAPIRandomNumberGeneratorSaveToDatabaseException
        {
            get => _cLIQAPIException_CLIQAPIRandomNumberGeneratorSaveToDatabaseException;
            // The save and read texts that follow are separate properties, so a listener that
            // refreshes one displayed message on change must watch both names.
            set { _cLIQAPIException_CLIQAPIRandomNumberGeneratorSaveToDatabaseException = value; Changed(nameof(CLIQAPIException_CLIQAPIRandomNumberGeneratorSaveToDatabaseException)); }
        }

        /// <summary>CLIQAPIRandomNumberGeneratorReadFromDatabaseException inner exception.</summary>
        [DefaultValue("An error occurred while reading the random number generator from the database")]
        public string CLIQAPIException_CLIQAPIRandomNumberGeneratorReadFromDatabaseException
        {
            get => _cLIQAPIException_CLIQAPIRandomNumberGeneratorReadFromDatabaseException;
            // The getter returns whatever was last assigned, with no caching or copying step
            // between the field and the caller.
            set { _cLIQAPIException_CLIQAPIRandomNumberGeneratorReadFromDatabaseException = value; Changed(nameof(CLIQAPIException_CLIQAPIRandomNumberGeneratorReadFromDatabaseException)); }
        }

        /// <summary>CLIQAPIRandomNumberGeneratorSetStateException inner exception.</summary>
        [DefaultValue("An error occurred while setting the random number generator state")]
        public string CLIQAPIException_CLIQAPIRandomNumberGeneratorSetStateException
        {
            get => _cLIQAPIException_CLIQAPIRandomNumberGeneratorSetStateException;
            // Set-state and get-state (next) form a pair of independent texts. Each raises Changed
            // with its own full key, such as
            // "CLIQAPIException_CLIQAPIRandomNumberGeneratorSetStateException".
            set { _cLIQAPIException_CLIQAPIRandomNumberGeneratorSetStateException = value; Changed(nameof(CLIQAPIException_CLIQAPIRandomNumberGeneratorSetStateException)); }
        }

        /// <summary>CLIQAPIRandomNumberGeneratorGetStateException inner exception.</summary>
        [DefaultValue("An error occurred while getting the random number generator state")]
        public string CLIQAPIException_CLIQAPIRandomNumberGeneratorGetStateException
        {
            get => _cLIQAPIException_CLIQAPIRandomNumberGeneratorGetStateException;
            // The last random-number text. With it, the seven texts from the requested-length one
            // onward cover every key in this group that starts with
            // "CLIQAPIException_CLIQAPIRandomNumber".
            set { _cLIQAPIException_CLIQAPIRandomNumberGeneratorGetStateException = value; Changed(nameof(CLIQAPIException_CLIQAPIRandomNumberGeneratorGetStateException)); }
        }

        /// <summary>CLIQAPIQueryAndResponseCommnadCannotBeCreatedFromByteArrayException inner exception.</summary>
        [DefaultValue("An error occurred because the query and response command cannot be created from a byte array")]
        public string CLIQAPIException_CLIQAPIQueryAndResponseCommnadCannotBeCreatedFromByteArrayException
        {
            // The ten query-and-response texts start here. The name is used exactly as spelled,
            // including "Commnad", because nameof passes that spelling to Changed and listeners
            // must match it character for character.
            get => _cLIQAPIException_CLIQAPIQueryAndResponseCommnadCannotBeCreatedFromByteArrayException;
            set { _cLIQAPIException_CLIQAPIQueryAndResponseCommnadCannotBeCreatedFromByteArrayException = value; Changed(nameof(CLIQAPIException_CLIQAPIQueryAndResponseCommnadCannotBeCreatedFromByteArrayException)); }
        }

        /// <summary>CLIQAPIQueryAndResponseTimeOutReceivedException inner exception.</summary>
        [DefaultValue("An error occurred because the query and response timed out")]
        public string CLIQAPIException_CLIQAPIQueryAndResponseTimeOutReceivedException
        {
            get => _cLIQAPIException_CLIQAPIQueryAndResponseTimeOutReceivedException;
            // Plain text without placeholders. A timeout message therefore cannot include a
            // duration unless the stored text is replaced with one that already contains it.
            set { _cLIQAPIException_CLIQAPIQueryAndResponseTimeOutReceivedException = value; Changed(nameof(CLIQAPIException_CLIQAPIQueryAndResponseTimeOutReceivedException)); }
        }

        /// <summary>CLIQAPIQueryAndResponseResponseDataLengthNotValidException inner exception.</summary>
        [DefaultValue("An error occurred because the query and response data length is not valid")]
        public string CLIQAPIException_CLIQAPIQueryAndResponseResponseDataLengthNotValidException
        {
            get => _cLIQAPIException_CLIQAPIQueryAndResponseResponseDataLengthNotValidException;
            // The response data-length text and the query data-length text further down are
            // separate entries with different endings ("NotValid" versus "TooBig"), even though
            // both default texts mention data length.
            set { _cLIQAPIException_CLIQAPIQueryAndResponseResponseDataLengthNotValidException = value; Changed(nameof(CLIQAPIException_CLIQAPIQueryAndResponseResponseDataLengthNotValidException)); }
        }

        /// <summary>CLIQAPIQueryAndResponseReceivedWrongCommandMarkException inner exception.</summary>
        [DefaultValue("An error occurred because the query and response received an incorrect command mark")]
        public string CLIQAPIException_CLIQAPIQueryAndResponseReceivedWrongCommandMarkException
        {
            get => _cLIQAPIException_CLIQAPIQueryAndResponseReceivedWrongCommandMarkException;
            // Five keys in this group start with
            // "CLIQAPIException_CLIQAPIQueryAndResponseReceived": wrong mark, wrong length, wrong
            // key, wrong address and checksum. The first four also share "ReceivedWrong".
            set { _cLIQAPIException_CLIQAPIQueryAndResponseReceivedWrongCommandMarkException = value; Changed(nameof(CLIQAPIException_CLIQAPIQueryAndResponseReceivedWrongCommandMarkException)); }
        }

        /// <summary>CLIQAPIQueryAndResponseReceivedWrongCommandLengthException inner exception.</summary>
        [DefaultValue("An error occurred because the query and response received an incorrect command length")]
        public string CLIQAPIException_CLIQAPIQueryAndResponseReceivedWrongCommandLengthException
        {
            get => _cLIQAPIException_CLIQAPIQueryAndResponseReceivedWrongCommandLengthException;
            // This wrong-length text is not the same entry as the data-length texts. A search on
            // "Length" in key names finds it together with the two data-length keys.
            set { _cLIQAPIException_CLIQAPIQueryAndResponseReceivedWrongCommandLengthException = value; Changed(nameof(CLIQAPIException_CLIQAPIQueryAndResponseReceivedWrongCommandLengthException)); }
        }

        /// <summary>CLIQAPIQueryAndResponseReceivedWrongCommandKeyException inner exception.</summary>
        [DefaultValue("An error occurred because the query and response received an incorrect command key")]
        public string CLIQAPIException_CLIQAPIQueryAndResponseReceivedWrongCommandKeyException
        {
            get => _cLIQAPIException_CLIQAPIQueryAndResponseReceivedWrongCommandKeyException;
            // Every set goes through the same two steps, store then notify. Assigning in a loop
            // therefore raises one Changed per iteration.
            set { _cLIQAPIException_CLIQAPIQueryAndResponseReceivedWrongCommandKeyException = value; Changed(nameof(CLIQAPIException_CLIQAPIQueryAndResponseReceivedWrongCommandKeyException)); }
        }

        /// <summary>CLIQAPIQueryAndResponseReceivedWrongCommandAddressException inner exception.</summary>
        [DefaultValue("An error occurred because the query and response received an incorrect command address")]
        public string CLIQAPIException_CLIQAPIQueryAndResponseReceivedWrongCommandAddressException
        {
            get => _cLIQAPIException_CLIQAPIQueryAndResponseReceivedWrongCommandAddressException;
            // The address text here belongs to the query-and-response group. The local-PD address
            // text further down is a different property with its own key.
            set { _cLIQAPIException_CLIQAPIQueryAndResponseReceivedWrongCommandAddressException = value; Changed(nameof(CLIQAPIException_CLIQAPIQueryAndResponseReceivedWrongCommandAddressException)); }
        }

        /// <summary>CLIQAPIQueryAndResponseReceivedChecksumErrorException inner exception.</summary>
        [DefaultValue("An error occurred because the query and response received an incorrect checksum")]
        public string CLIQAPIException_CLIQAPIQueryAndResponseReceivedChecksumErrorException
        {
            get => _cLIQAPIException_CLIQAPIQueryAndResponseReceivedChecksumErrorException;
            // Checksum shares the "Received" prefix with the four wrong-command texts but not
            // "ReceivedWrong". A filter on "ReceivedWrong" matches four keys, and one on
            // "Received" matches five.
            set { _cLIQAPIException_CLIQAPIQueryAndResponseReceivedChecksumErrorException = value; Changed(nameof(CLIQAPIException_CLIQAPIQueryAndResponseReceivedChecksumErrorException)); }
        }

        /// <summary>CLIQAPIQueryAndResponseQueryDataLengthTooBigException inner exception.</summary>
        [DefaultValue("An error occurred because the query and response data length is too big")]
        public string CLIQAPIException_CLIQAPIQueryAndResponseQueryDataLengthTooBigException
        {
            get => _cLIQAPIException_CLIQAPIQueryAndResponseQueryDataLengthTooBigException;
            // An empty string is a valid value here. The getter will then return empty text, and
            // any message built from it will have nothing at this position.
            set { _cLIQAPIException_CLIQAPIQueryAndResponseQueryDataLengthTooBigException = value; Changed(nameof(CLIQAPIException_CLIQAPIQueryAndResponseQueryDataLengthTooBigException)); }
        }

        /// <summary>CLIQAPIQueryAndResponseNumberOfAttempsReachedException inner exception.</summary>
        [DefaultValue("An error occurred because the query and response number of attempts reached the maximum allowed")]
        public string CLIQAPIException_CLIQAPIQueryAndResponseNumberOfAttempsReachedException
        {
            get => _cLIQAPIException_CLIQAPIQueryAndResponseNumberOfAttempsReachedException;
            // The key is passed exactly as spelled, "NumberOfAttemps", so a listener comparing
            // against a differently spelled name will not match.
            set { _cLIQAPIException_CLIQAPIQueryAndResponseNumberOfAttempsReachedException = value; Changed(nameof(CLIQAPIException_CLIQAPIQueryAndResponseNumberOfAttempsReachedException)); }
        }

        /// <summary>CLIQAPILocalPDCannotBeAutodetectedException inner exception.</summary>
        [DefaultValue("An error occurred while auto detecting the local PD")]
        public string CLIQAPIException_CLIQAPILocalPDCannotBeAutodetectedException
        {
            // Ten local-PD texts start here. The part after "CLIQAPIException_" begins with
            // "CLIQAPILocalPD" for each of them, which separates them from the query-and-response
            // group above.
            get => _cLIQAPIException_CLIQAPILocalPDCannotBeAutodetectedException;
            set { _cLIQAPIException_CLIQAPILocalPDCannotBeAutodetectedException = value; Changed(nameof(CLIQAPIException_CLIQAPILocalPDCannotBeAutodetectedException)); }
        }

        /// <summary>CLIQAPILocalPDVersionNotValidException inner exception.</summary>
        [DefaultValue("An error occurred because the local PD version is not valid")]
        public string CLIQAPIException_CLIQAPILocalPDVersionNotValidException
        {
            get => _cLIQAPIException_CLIQAPILocalPDVersionNotValidException;
            // Five local-PD keys end in "NotValidException": version, password, off timeout,
            // backlight time and address. A suffix test on that ending picks out exactly those
            // five in this group.
            set { _cLIQAPIException_CLIQAPILocalPDVersionNotValidException = value; Changed(nameof(CLIQAPIException_CLIQAPILocalPDVersionNotValidException)); }
        }

        /// <summary>CLIQAPILocalPDFunctionNotAvailableException inner exception.</summary>
        [DefaultValue("An error occurred because the local PD function is not available")]
        public string CLIQAPIException_CLIQAPILocalPDFunctionNotAvailableException
        {
            get => _cLIQAPIException_CLIQAPILocalPDFunctionNotAvailableException;
            // Changing this text does not alter the version or options texts next to it, because
            // each local-PD entry keeps its own field.
            set { _cLIQAPIException_CLIQAPILocalPDFunctionNotAvailableException = value; Changed(nameof(CLIQAPIException_CLIQAPILocalPDFunctionNotAvailableException)); }
        }

        /// <summary>CLIQAPILocalPDWriteLocalPDOptionsException inner exception.</summary>
        [DefaultValue("An error occurred while writing the local PD options")]
        public string CLIQAPIException_CLIQAPILocalPDWriteLocalPDOptionsException
        {
            get => _cLIQAPIException_CLIQAPILocalPDWriteLocalPDOptionsException;
            // The options text is assigned and announced like every other; the setter applies no
            // length limit or trimming.
            set { _cLIQAPIException_CLIQAPILocalPDWriteLocalPDOptionsException = value; Changed(nameof(CLIQAPIException_CLIQAPILocalPDWriteLocalPDOptionsException)); }
        }

        /// <summary>CLIQAPILocalPDWriteTimeNotAvailableForLocalPDv2Exception inner exception.</summary>
        [DefaultValue("An error occurred because the local PD write time is not available for local PD v2")]
        public string CLIQAPIException_CLIQAPILocalPDWriteTimeNotAvailableForLocalPDv2Exception
        {
            get => _cLIQAPIException_CLIQAPILocalPDWriteTimeNotAvailableForLocalPDv2Exception;
            // The write-time and read-time texts both name local PD v2 in their keys and defaults.
            // They stay independent, so each must be updated separately if the wording changes.
            set { _cLIQAPIException_CLIQAPILocalPDWriteTimeNotAvailableForLocalPDv2Exception = value; Changed(nameof(CLIQAPIException_CLIQAPILocalPDWriteTimeNotAvailableForLocalPDv2Exception)); }
        }

        /// <summary>CLIQAPILocalPDReadTimeNotAvailableForLocalPDv2Exception inner exception.</summary>
        [DefaultValue("An error occurred because the local PD read time is not available for local PD v2")]
        public string CLIQAPIException_CLIQAPILocalPDReadTimeNotAvailableForLocalPDv2Exception
        {
            get => _cLIQAPIException_CLIQAPILocalPDReadTimeNotAvailableForLocalPDv2Exception;
            // The getter is side-effect free, so reading it to show a message never raises
            // Changed.
            set { _cLIQAPIException_CLIQAPILocalPDReadTimeNotAvailableForLocalPDv2Exception = value; Changed(nameof(CLIQAPIException_CLIQAPILocalPDReadTimeNotAvailableForLocalPDv2Exception)); }
        }

        /// <summary>CLIQAPILocalPDPasswordNotValidException inner exception.</summary>
        [DefaultValue("An error occurred because the local PD password is not valid")]
        public string CLIQAPIException_CLIQAPILocalPDPasswordNotValidException
        {
            get => _cLIQAPIException_CLIQAPILocalPDPasswordNotValidException;
            // The password text is plain wording with no placeholder. Any detail added to the
            // message must be written into the stored text itself.
            set { _cLIQAPIException_CLIQAPILocalPDPasswordNotValidException = value; Changed(nameof(CLIQAPIException_CLIQAPILocalPDPasswordNotValidException)); }
        }

        /// <summary>CLIQAPILocalPDOffTimeoutNotValidException inner exception.</summary>
        [DefaultValue("An error occurred because the local PD timeout is not valid")]
        public string CLIQAPIException_CLIQAPILocalPDOffTimeoutNotValidException
        {
            get => _cLIQAPIException_CLIQAPILocalPDOffTimeoutNotValidException;
            // The key contains "OffTimeout", while the default text says only "timeout". Listeners
            // match the key, not the text.
            set { _cLIQAPIException_CLIQAPILocalPDOffTimeoutNotValidException = value; Changed(nameof(CLIQAPIException_CLIQAPILocalPDOffTimeoutNotValidException)); }
        }

        /// <summary>CLIQAPILocalPDBacklightTimeNotValidException inner exception.</summary>
        [DefaultValue("An error occurred because the local PD backlight time is not valid")]
        public string CLIQAPIException_CLIQAPILocalPDBacklightTimeNotValidException
        {
            get => _cLIQAPIException_CLIQAPILocalPDBacklightTimeNotValidException;
            // This is one of the five "NotValidException" local-PD keys. Like the others, it is
            // reported to Changed under its full prefixed name.
            set { _cLIQAPIException_CLIQAPILocalPDBacklightTimeNotValidException = value; Changed(nameof(CLIQAPIException_CLIQAPILocalPDBacklightTimeNotValidException)); }
        }

        /// <summary>CLIQAPILocalPDAddressNotValidException inner exception.</summary>
        [DefaultValue("An error occurred because the local PD address is not valid")]
        public string CLIQAPIException_CLIQAPILocalPDAddressNotValidException
        {
            get => _cLIQAPIException_CLIQAPILocalPDAddressNotValidException;
            // The last local-PD and last CLIQ API text. The key
            // "CLIQAPIException_CLIQAPILocalPDAddressNotValidException" is what Changed receives
            // when it is set.
            set { _cLIQAPIException_CLIQAPILocalPDAddressNotValidException = value; Changed(nameof(CLIQAPIException_CLIQAPILocalPDAddressNotValidException)); }
        }

        #endregion

        #region Online Exceptions

        /// <summary>Online Secure Server Sessions Session Not Found Exception inner exception.</summary>
        [DefaultValue("An error occurred because the session in the session server was not found")]
        public string OnlineException_OnlineSecureServerSessionsSessionNotFoundException
        {
            // The session text has no placeholder, unlike the five authentication texts that
            // follow, so it can be shown without formatting.
            get => _onlineException_OnlineSecureServerSessionsSessionNotFoundException;
            set { _onlineException_OnlineSecureServerSessionsSessionNotFoundException = value; Changed(nameof(OnlineException_OnlineSecureServerSessionsSessionNotFoundException)); }
        }

        /// <summary>Online Authentication Token Key Cannot Be Authenticated Exception inner exception.</summary>
        [DefaultValue("An error occurred while authenticating the {0}")]
        public string OnlineException_OnlineAuthenticationTokenKeyCannotBeAuthenticatedException
        {
            // The default text holds one {0} placeholder. For example, string.Format(text,
            // "device") gives "An error occurred while authenticating the device". A replacement
            // text must keep {0}, because string.Format silently ignores an argument with no
            // placeholder.
            get => _onlineException_OnlineAuthenticationTokenKeyCannotBeAuthenticatedException;
            // Adding {1} to a replacement text while callers still pass one argument makes
            // string.Format throw a FormatException. Showing the text without formatting leaves a
            // literal "{0}" in the message.
            set { _onlineException_OnlineAuthenticationTokenKeyCannotBeAuthenticatedException = value; Changed(nameof(OnlineException_OnlineAuthenticationTokenKeyCannotBeAuthenticatedException)); }
        }

        /// <summary>Online Authentication Token Key PIN Not Valid Exception inner exception.</summary>
        [DefaultValue("An error occurred because the {0} PIN is not valid")]
        public string OnlineException_OnlineAuthenticationTokenKeyPINNotValidException
        {
            // Formatting with "card" gives "An error occurred because the card PIN is not valid".
            // The argument is inserted before "PIN", so it should be a noun phrase.
            get => _onlineException_OnlineAuthenticationTokenKeyPINNotValidException;
            set { _onlineException_OnlineAuthenticationTokenKeyPINNotValidException = value; Changed(nameof(OnlineException_OnlineAuthenticationTokenKeyPINNotValidException)); }
        }

        /// <summary>Online Authentication Token Key PUK Not Valid Exception inner exception.</summary>
        [DefaultValue("An error occurred because the {0} PUK is not valid")]
        public string OnlineException_OnlineAuthenticationTokenKeyPUKNotValidException
        {
            // Same single-placeholder rule as the PIN text above: for example, "card" yields "An
            // error occurred because the card PUK is not valid".
            get => _onlineException_OnlineAuthenticationTokenKeyPUKNotValidException;
            set { _onlineException_OnlineAuthenticationTokenKeyPUKNotValidException = value; Changed(nameof(OnlineException_OnlineAuthenticationTokenKeyPUKNotValidException)); }
        }

        /// <summary>Online Authentication Token Key PIN Disabled Exception inner exception.</summary>
        [DefaultValue("An error occurred because the {0} PIN is disabled")]
        public string OnlineException_OnlineAuthenticationTokenKeyPINDisabledException
        {
            // A literal brace in a replacement text must be written as "{{" or "}}", or
            // string.Format will read it as a placeholder and may throw.
            get => _onlineException_OnlineAuthenticationTokenKeyPINDisabledException;
            set { _onlineException_OnlineAuthenticationTokenKeyPINDisabledException = value; Changed(nameof(OnlineException_OnlineAuthenticationTokenKeyPINDisabledException)); }
        }

        /// <summary>Online Authentication Token Key PUK Disabled Exception inner exception.</summary>
        [DefaultValue("An error occurred because the {0} PUK is disabled")]
        public string OnlineException_OnlineAuthenticationTokenKeyPUKDisabledException
        {
            // The last of the five authentication texts with a {0} placeholder. Like each of them,
            // setting it stores the text first and then raises Changed with this property's full
            // name.
            get => _onlineException_OnlineAuthenticationTokenKeyPUKDisabledException;
            set { _onlineException_OnlineAuthenticationTokenKeyPUKDisabledException = value; Changed(nameof(OnlineException_OnlineAuthenticationTokenKeyPUKDisabledException)); }
        }
        #endregion
        #endregion
    }
}
