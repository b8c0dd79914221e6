using System;
using System.Threading.Tasks;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._15001_15100
{

    /// <summary>
    /// Migration step 15024. Reads the automatic backup columns that step 15023 adds, so 15023 must
    /// be applied first. SQL Server checks column names against an existing table when the
    /// procedure is created, so creation fails if those columns are missing.
    /// </summary>
    public class Update15024 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;
        public override Guid ID
        {
            get
            {
                // The ID is a name-based GUID built from the full type name. It is the same on
                // every run and machine, but renaming or moving the class changes it, and the step
                // would then look like one that was never applied.
                if (_Guid == default(Guid))
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                return _Guid;
            }
        }
        public override string Description => "Create the stored procedure [configuration].[GetConfigurationAutomaticBackupSettings]";
        public override int SchemaVersion => 15024;

        public override DateTime ReleaseDateTime
        {
            get
            {
                // The date is built on first read and cached. default(DateTime) marks "not yet
                // set".
                if (_ReleaseDateTime == default(DateTime))
                    _ReleaseDateTime = new DateTime(2016, 9, 28);
                return _ReleaseDateTime;
            }
        }

        /// <summary>
        /// 'new' hides the base Clone, so this version runs only when called through this type or
        /// the interface. MemberwiseClone is a shallow copy, so the cached ID and date carry over
        /// to the copy.
        /// </summary>
        public new IDatabaseUpdatePlugin Clone() => (IDatabaseUpdatePlugin) MemberwiseClone();
        /// <summary>
        /// Returns false if the connection is not ready, if the SQL fails, or if any exception is
        /// thrown. Callers see no exception, only the result. CREATE PROCEDURE fails when the
        /// procedure already exists, so running this step again returns false.
        /// </summary>
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (DatabaseUtils.IsConnectionReadyForExecuteACommand(connection) == false)
                    return false;

                // This returns every row of dbo.Configuration, together with RecordVersion, which
                // callers can compare to detect changes between reads.
                string holdQuery = @"CREATE PROCEDURE [configuration].[GetConfigurationAutomaticBackupSettings]    
   AS
BEGIN
   SET NOCOUNT ON;

   SELECT   AutomaticBackups_Enabled,
                    AutomaticBackups_StartTime,
                    AutomaticBackups_EnableEndTime,
                    AutomaticBackups_EndTime,
                    RecordVersion 
    FROM dbo.Configuration 
END;";
                Task<bool> holdTask = DatabaseUtils.ExecuteNonQuery(connection, holdQuery);
                // Wait blocks the calling thread until the SQL finishes. A fault in the task comes
                // out of Wait as an AggregateException, which the catch below turns into false.
                holdTask.Wait();
                return holdTask.Result;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public Update15024() { }
        /// <summary>
        /// The explicit interface members forward to the base class, so both views share one
        /// Applied flag and one AppliedDateTime.
        /// </summary>
        bool IDatabaseUpdatePlugin.Applied
        {
            get { return base.Applied; }
            set { base.Applied = value; }
        }

        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get { return base.AppliedDateTime; }
            set { base.AppliedDateTime = value; }
        }
    }
    /// <summary>
    /// Migration step 15023. Adds the automatic backup settings to the Configuration table.
    /// </summary>
    public class Update15023 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                return _Guid;
            }
        }
        public override string Description => "Add the Automatic Backup Settings fields to the configuration table";
        public override int SchemaVersion => 15023;

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                    _ReleaseDateTime = new DateTime(2016, 9, 28);
                return _ReleaseDateTime;
            }
        }

        public new IDatabaseUpdatePlugin Clone() => (IDatabaseUpdatePlugin) MemberwiseClone();
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (DatabaseUtils.IsConnectionReadyForExecuteACommand(connection) == false)
                    return false;

                // Each new column is NOT NULL with a DEFAULT, so SQL Server fills existing rows
                // with that default and the ALTER succeeds on a populated table. Backups start
                // disabled, and both times start at midnight. Time(0) stores whole seconds only.
                string holdQuery = @"ALTER TABLE Configuration Add AutomaticBackups_Enabled Bit NOT NULL DEFAULT(0), AutomaticBackups_StartTime Time(0) NOT NULL DEFAULT('00:00:00'), 
                        AutomaticBackups_EnableEndTime Bit NOT NULL DEFAULT(0), AutomaticBackups_EndTime Time(0) NOT NULL DEFAULT('00:00:00')";
                Task<bool> holdTask = DatabaseUtils.ExecuteNonQuery(connection, holdQuery);
                holdTask.Wait();
                return holdTask.Result;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public Update15023() { }
        bool IDatabaseUpdatePlugin.Applied
        {
            get { return base.Applied; }
            set { base.Applied = value; }
        }

        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get { return base.AppliedDateTime; }
            set { base.AppliedDateTime = value; }
        }
    }
    /// <summary>
    /// Migration step 15022. Inserts one backup request and returns its new key.
    /// </summary>
    public class Update15022 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                return _Guid;
            }
        }
        public override string Description => "Create the stored procedure [backupRequests].[CreateBackupRequest]";
        public override int SchemaVersion => 15022;

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                    _ReleaseDateTime = new DateTime(2016, 9, 28);
                return _ReleaseDateTime;
            }
        }

        public new IDatabaseUpdatePlugin Clone() => (IDatabaseUpdatePlugin) MemberwiseClone();
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (DatabaseUtils.IsConnectionReadyForExecuteACommand(connection) == false)
                    return false;

                // Every input has a default, so callers may omit any of them. ProcessedDateTime
                // defaults to null, meaning the request has not been processed yet. The key comes
                // back through @ID, read from the OUTPUT INSERTED row captured in a table
                // variable. With NOCOUNT OFF, the caller also receives the affected row count.
                string holdQuery = @"CREATE PROCEDURE [backupRequests].[CreateBackupRequest]
    @SystemIDInstallation int = 0,
   @SystemID int = 0,
    @UserIDInstallation int = 0,   
    @UserID int = 0,   
    @RequestDateTime smalldatetime = '1900-01-01 00:00:00',
    @Status tinyint = 0,
    @ProcessedDateTime smalldatetime = null,
    @ResultCode int = 0,
    @CYMENEX char(15) = '',
    @UserName char(50) = '',
    @RequestType tinyint = 0,
    @ID int OUTPUT
AS    
BEGIN
    SET NOCOUNT OFF;

    DECLARE @MyTableBackupRequestID Table (BackupRequestID int);

    INSERT INTO backupRequests (SystemIDInstallation, SystemID, UserIDInstallation, UserID, RequestDateTime, Status, ProcessedDateTime,ResultCode, CYMENEX, UserName, RequestType)
        OUTPUT INSERTED.BackupRequestID INTO @MyTablebackupRequestID(BackupRequestID)        
    VALUES  (@SystemIDInstallation, @SystemID, @UserIDInstallation, @UserID, @RequestDateTime, @Status,@ProcessedDateTime, @ResultCode, @CYMENEX, @UserName, @RequestType)
    SET @ID = (SELECT TOP 1 BackupRequestID FROM @MyTableBackupRequestID)
END;";
                Task<bool> holdTask = DatabaseUtils.ExecuteNonQuery(connection, holdQuery);
                holdTask.Wait();
                return holdTask.Result;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public Update15022() { }
        bool IDatabaseUpdatePlugin.Applied
        {
            get { return base.Applied; }
            set { base.Applied = value; }
        }

        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get { return base.AppliedDateTime; }
            set { base.AppliedDateTime = value; }
        }
    }
    /// <summary>
    /// Migration step 15021. Deletes one backup request by key.
    /// </summary>
    public class Update15021 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                return _Guid;
            }
        }
        public override string Description => "Create the stored procedure [backupRequests].[DeleteBackupRequestByID]";
        public override int SchemaVersion => 15021;

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                    _ReleaseDateTime = new DateTime(2016, 9, 28);
                return _ReleaseDateTime;
            }
        }

        public new IDatabaseUpdatePlugin Clone() => (IDatabaseUpdatePlugin) MemberwiseClone();
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (DatabaseUtils.IsConnectionReadyForExecuteACommand(connection) == false)
                    return false;

                // If no row matches the key, including the default key of 0, the delete does
                // nothing and raises no error.
                string holdQuery = @"CREATE PROCEDURE [backupRequests].[DeleteBackupRequestByID]
    @BackupRequestID int = 0
AS
BEGIN
   SET NOCOUNT ON;   
   Delete from BackupRequests where BackupRequestID = @BackupRequestID;
END;";
                Task<bool> holdTask = DatabaseUtils.ExecuteNonQuery(connection, holdQuery);
                holdTask.Wait();
                return holdTask.Result;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public Update15021() { }
        bool IDatabaseUpdatePlugin.Applied
        {
            get { return base.Applied; }
            set { base.Applied = value; }
        }

        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get { return base.AppliedDateTime; }
            set { base.AppliedDateTime = value; }
        }
    }
    /// <summary>
    /// Migration step 15020. Records the outcome of a backup request.
    /// </summary>
    public class Update15020 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                return _Guid;
            }
        }
        public override string Description => "Create the stored procedure [backupRequests].[UpdateStatusBackupRequest]";
        public override int SchemaVersion => 15020;

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                    _ReleaseDateTime = new DateTime(2016, 9, 28);
                return _ReleaseDateTime;
            }
        }

        public new IDatabaseUpdatePlugin Clone() => (IDatabaseUpdatePlugin) MemberwiseClone();
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (DatabaseUtils.IsConnectionReadyForExecuteACommand(connection) == false)
                    return false;

                // Status, processed time and result code are all overwritten together. Leaving out
                // @ProcessedDateTime writes null. A key that matches nothing updates zero rows,
                // and with NOCOUNT OFF that count of zero is reported to the caller.
                string holdQuery = @"CREATE PROCEDURE [backupRequests].[UpdateStatusBackupRequest]
    @BackupRequestID int = 0,
    @StatusValue int = 0,
    @ProcessedDateTime smalldatetime = null,
    @ErrorCode int = 0
AS    
BEGIN
    SET NOCOUNT OFF;

    UPDATE  dbo.backupRequests  SET Status = @StatusValue,ProcessedDateTime = @ProcessedDateTime,ResultCode = @ErrorCode
    WHERE (BackupRequestID = @BackupRequestID)
END;";
                Task<bool> holdTask = DatabaseUtils.ExecuteNonQuery(connection, holdQuery);
                holdTask.Wait();
                return holdTask.Result;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public Update15020() { }
        bool IDatabaseUpdatePlugin.Applied
        {
            get { return base.Applied; }
            set { base.Applied = value; }
        }

        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get { return base.AppliedDateTime; }
            set { base.AppliedDateTime = value; }
        }
    }
    /// <summary>
    /// Migration step 15019. Pages through backup history for one company code and CYMENEX.
    /// </summary>
    public class Update15019 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                return _Guid;
            }
        }
        public override string Description => "Create the stored procedure [backupsInfo].[GetBackupsInformationRangeByCYMENEX]";
        public override int SchemaVersion => 15019;

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                    _ReleaseDateTime = new DateTime(2016, 9, 27);
                return _ReleaseDateTime;
            }
        }

        public new IDatabaseUpdatePlugin Clone() => (IDatabaseUpdatePlugin) MemberwiseClone();
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (DatabaseUtils.IsConnectionReadyForExecuteACommand(connection) == false)
                    return false;

                // The range is 1-based and inclusive. For example, RangeFrom 11 and RangeTo 20
                // give OFFSET 10 and FETCH 10, which returns rows 11 to 20. RangeFrom must be at
                // least 1 and RangeTo must not be below RangeFrom, because SQL Server rejects a
                // negative offset and a fetch count below 1. Ordering by BackupInfoID after
                // BackupDateTime keeps pages stable when times are equal. @Total counts every
                // matching row, not just the page.
                string holdQuery = @"CREATE PROCEDURE [backupsInfo].[GetBackupsInformationRangeByCYMENEX] 
   @AACompanyCode TinyInt = 0,
    @CYMENEX char(15),
   @RangeFrom int = 0,
   @RangeTo int = 0,
   @Total int OUTPUT,
   @ListRecordVersion int OUTPUT   
   AS
BEGIN
   SET NOCOUNT ON;   
   SELECT * FROM dbo.BackupsInfo WHERE (AACompanyCode = @AACompanyCode) AND (CYMENEX = @CYMENEX) ORDER BY BackupDateTime, BackupInfoID 
        OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY   
   SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM dbo.BackupsInfo WHERE (AACompanyCode = @AACompanyCode) AND (CYMENEX = @CYMENEX));      
END;";
                Task<bool> holdTask = DatabaseUtils.ExecuteNonQuery(connection, holdQuery);
                holdTask.Wait();
                return holdTask.Result;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public Update15019() { }
        bool IDatabaseUpdatePlugin.Applied
        {
            get { return base.Applied; }
            set { base.Applied = value; }
        }

        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get { return base.AppliedDateTime; }
            set { base.AppliedDateTime = value; }
        }
    }
    /// <summary>
    /// Migration step 15018. Adds AACompanyCode to BackupsInfo. Step 15019 filters on this column,
    /// so this step must come first.
    /// </summary>
    public class Update15018 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                return _Guid;
            }
        }
        public override string Description => "Add the field AACompanyCode to the BackupsInfo Table";
        public override int SchemaVersion => 15018;

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                    _ReleaseDateTime = new DateTime(2016, 9, 27);
                return _ReleaseDateTime;
            }
        }

        public new IDatabaseUpdatePlugin Clone() => (IDatabaseUpdatePlugin) MemberwiseClone();
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (DatabaseUtils.IsConnectionReadyForExecuteACommand(connection) == false)
                    return false;

                // NOT NULL with DEFAULT(0) fills existing rows with 0, so they match a query that
                // uses the default @AACompanyCode of 0.
                string holdQuery = @"ALTER TABLE BackupsInfo Add AACompanyCode TinyInt Not Null Default(0);";
                Task<bool> holdTask = DatabaseUtils.ExecuteNonQuery(connection, holdQuery);
                holdTask.Wait();
                return holdTask.Result;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public Update15018() { }
        bool IDatabaseUpdatePlugin.Applied
        {
            get { return base.Applied; }
            set { base.Applied = value; }
        }

        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get { return base.AppliedDateTime; }
            set { base.AppliedDateTime = value; }
        }
    }
    /// <summary>
    /// Migration step 15017. Returns the next manual backup request that is waiting, and marks that
    /// request as taken.
    /// </summary>
    public class Update15017 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                return _Guid;
            }
        }
        public override string Description => "Create the store procedure [backupRequests.GetNextSystemToDoManualBackup] ";
        public override int SchemaVersion => 15017;

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                    _ReleaseDateTime = new DateTime(2016, 9, 27);
                return _ReleaseDateTime;
            }
        }

        public new IDatabaseUpdatePlugin Clone() => (IDatabaseUpdatePlugin) MemberwiseClone();
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (DatabaseUtils.IsConnectionReadyForExecuteACommand(connection) == false)
                    return false;

                // Status 1 is changed to 2 and the row is returned in the same statement, so the
                // row returned is the state before the update. The UPDATE has no ORDER BY, so
                // which waiting row comes back is not fixed.
                string holdQuery = @"CREATE PROCEDURE [backupRequests].[GetNextSystemToDoManualBackup]
AS    
BEGIN
    SET NOCOUNT OFF;
   UPDATE TOP (1) dbo.BackupRequests SET Status = 2 OUTPUT DELETED.* Where Status = 1 And RequestType = 0

   END;";
                Task<bool> holdTask = DatabaseUtils.ExecuteNonQuery(connection, holdQuery);
                holdTask.Wait();
                return holdTask.Result;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public Update15017() { }
        bool IDatabaseUpdatePlugin.Applied
        {
            get { return base.Applied; }
            set { base.Applied = value; }
        }

        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get { return base.AppliedDateTime; }
            set { base.AppliedDateTime = value; }
        }
    }
    /// <summary>
    /// Migration step 15015. Pages through key accesses for one installation and system, and
    /// returns the list version.
    /// </summary>
    public class Update15015 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                return _Guid;
            }
        }
        public override string Description => "Create the store procedure [keyAccesses].[GetAllKeyAccessesByRange] ";
        public override int SchemaVersion => 15015;

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                    _ReleaseDateTime = new DateTime(2016, 9, 27);
                return _ReleaseDateTime;
            }
        }

        public new IDatabaseUpdatePlugin Clone() => (IDatabaseUpdatePlugin) MemberwiseClone();
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (DatabaseUtils.IsConnectionReadyForExecuteACommand(connection) == false)
                    return false;

                // The range is 1-based and inclusive. For example, FromKey 1 and ToKey 50 give
                // OFFSET 0 and FETCH 50. FromKey must be at least 1 and ToKey must not be below
                // FromKey. When no version row exists for this installation, system and list 4,
                // one is inserted with version 1, so the first read creates the row and later
                // reads find it. The INSERT lists no columns, so it depends on ListRecordVersion
                // having exactly these four columns in this order.
                string holdQuery = @"CREATE PROCEDURE [keyAccesses].[GetAllKeyAccessesByRange] 
    @IDInstallation int = -1,
   @IDSystem int = -1,
   @FromKey int = 0,
   @ToKey int = 0,
   @Total int OUTPUT,
   @ListRecordVersion int OUTPUT   
AS
BEGIN
   SET NOCOUNT ON;   
      
   SELECT * FROM KeyAccesses WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) ORDER BY IDKey OFFSET @FromKey - 1 ROWS FETCH NEXT (@ToKey - @FromKey + 1) ROWS ONLY   

   SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM KeyAccesses WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem));
   
   SET @ListRecordVersion = (SELECT RecordVersion FROM ListRecordVersion WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND IDList = 4);
    IF @ListRecordVersion IS NULL 
      BEGIN
         SET @ListRecordVersion = 1
         INSERT INTO ListRecordVersion VALUES (@IDInstallation, @IDSystem, 4, 1)
      END
END;";
                Task<bool> holdTask = DatabaseUtils.ExecuteNonQuery(connection, holdQuery);
                holdTask.Wait();
                return holdTask.Result;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public Update15015() { }
        bool IDatabaseUpdatePlugin.Applied
        {
            get { return base.Applied; }
            set { base.Applied = value; }
        }

        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get { return base.AppliedDateTime; }
            set { base.AppliedDateTime = value; }
        }
    }
    /// <summary>
    /// Migration step 15014. Pages through CKeys for one installation and system, and returns the
    /// list version.
    /// </summary>
    public class Update15014 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                return _Guid;
            }
        }
        public override string Description => "Create the store procedure [cKeys].[GetAllCKeysRangeBySystem]";
        public override int SchemaVersion => 15014;

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                    _ReleaseDateTime = new DateTime(2016, 9, 27);
                return _ReleaseDateTime;
            }
        }

        public new IDatabaseUpdatePlugin Clone() => (IDatabaseUpdatePlugin) MemberwiseClone();
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (DatabaseUtils.IsConnectionReadyForExecuteACommand(connection) == false)
                    return false;

                // The range works like the other paged procedures. For example, RangeFrom 21 and
                // RangeTo 30 give OFFSET 20 and FETCH 10. Rows are ordered by CKeyType and then ID
                // within the system. A missing version row for list 11 is created with version 1
                // on first read, using the same column-order INSERT as step 15015.
                string holdQuery = @"CREATE PROCEDURE [cKeys].[GetAllCKeysRangeBySystem] 
   @IDInstallation int = -1,
    @IDSystem int = -1,
   @RangeFrom int = 0,
   @RangeTo int = 0,
   @Total int OUTPUT,
   @ListRecordVersion int OUTPUT   
   AS
BEGIN
   SET NOCOUNT ON;   
   SELECT * FROM dbo.CKeys WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) ORDER BY IDInstallation, IDSystem, CKeyType, ID 
        OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY   
   SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM dbo.CKeys WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem));
   SET @ListRecordVersion = (SELECT RecordVersion FROM ListRecordVersion WHERE IDInstallation = @IDInstallation AND IDSystem = @IDSystem AND IDList = 11);
   IF @ListRecordVersion IS NULL 
   BEGIN
      SET @ListRecordVersion = 1
      INSERT INTO ListRecordVersion VALUES (@IDInstallation, @IDSystem, 11, 1)
   END
END ;";
                Task<bool> holdTask = DatabaseUtils.ExecuteNonQuery(connection, holdQuery);
                holdTask.Wait();
                return holdTask.Result;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public Update15014() { }
        bool IDatabaseUpdatePlugin.Applied
        {
            get { return base.Applied; }
            set { base.Applied = value; }
        }

        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get { return base.AppliedDateTime; }
            set { base.AppliedDateTime = value; }
        }
    }
    
}
