namespace DBSchemaUpdater.Plugins._15100_15199 {
    using System;
    using Interfaces.Entities.AdminTool;
    using DBSchemaUpdaterCommon;
    using DBSchemaUpdater.Utils.Misc;
    
    
    /// <summary>
    /// Schema step 15118: creates [backupRequests].[GetRestoringSystemInformationByID].
    /// </summary>
    public class Update15118 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin {
        
        private System.Guid _Guid;
        
        private System.DateTime _ReleaseDateTime;
        
        public override System.Guid ID {
            get {
                if ((this._Guid == default(System.Guid))) {
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return this._Guid;
            }
        }
        
        public override string Description {
            get {
                return "CREATE PROCEDURE [backupRequests].[GetRestoringSystemInformationByID]";
            }
        }
        
        public override int SchemaVersion {
            get {
                return 15118;
            }
        }
        
        public override System.DateTime ReleaseDateTime {
            get {
                if ((this._ReleaseDateTime == default(System.DateTime))) {
                    this._ReleaseDateTime = new System.DateTime(2016, 10, 18);
                }
                return this._ReleaseDateTime;
            }
        }
        
        public IDatabaseUpdatePlugin Clone() {
            return ((IDatabaseUpdatePlugin)(this.MemberwiseClone()));
        }
        
        public override bool ApplyUpdate(object connection) {
            try {
                if ((DatabaseUtils.IsConnectionReadyForExecuteACommand(connection) == false)) {
                    return false;
                }
                // Only rows with RequestType = 2 come back, so an ID that belongs to another
                // request type yields an empty result rather than an error. NOCOUNT OFF lets row
                // counts reach the client.
                string TSQLCommand = "CREATE PROCEDURE [backupRequests].[GetRestoringSystemInformationByID]\r\n    @BackupRequestID in" +
                    "t\r\nAS    \r\nBEGIN\r\n    SET NOCOUNT OFF;\r\n\r\n    SELECT * From dbo.BackupRequests WHERE (BackupRequestID = @" +
                    "BackupRequestID) AND RequestType = 2\r\n   END;";
                System.Threading.Tasks.Task<bool> ExecutionTask = DatabaseUtils.ExecuteNonQuery(connection, TSQLCommand);
                ExecutionTask.Wait();
                return (ExecutionTask.Result == true);
            }
            catch (System.Exception ex) {
                return false;
            }
        }

        bool IDatabaseUpdatePlugin.Applied {
            get {
                return base.Applied;
            }
            set {
                base.Applied = value;
            }
        }

        System.DateTime IDatabaseUpdatePlugin.AppliedDateTime {
            get {
                return base.AppliedDateTime;
            }
            set {
                base.AppliedDateTime = value;
            }
        }
    }
}

namespace DBSchemaUpdater.Plugins._15100_15199 {
    using System;
    using Interfaces.Entities.AdminTool;
    using DBSchemaUpdaterCommon;
    using DBSchemaUpdater.Utils.Misc;
    
    
    /// <summary>
    /// Schema step 15122: creates [backupRequests].[UpdateStatusBackupRequestByCYMENEX].
    /// </summary>
    public class Update15122 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin {
        
        private System.Guid _Guid;
        
        private System.DateTime _ReleaseDateTime;
        
        public override System.Guid ID {
            get {
                if ((this._Guid == default(System.Guid))) {
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return this._Guid;
            }
        }
        
        public override string Description {
            get {
                return "CREATE PROCEDURE [backupRequests].[UpdateStatusBackupRequestByCYMENEX]";
            }
        }
        
        public override int SchemaVersion {
            get {
                return 15122;
            }
        }
        
        public override System.DateTime ReleaseDateTime {
            get {
                if ((this._ReleaseDateTime == default(System.DateTime))) {
                    this._ReleaseDateTime = new System.DateTime(2016, 10, 19);
                }
                return this._ReleaseDateTime;
            }
        }
        
        public IDatabaseUpdatePlugin Clone() {
            return ((IDatabaseUpdatePlugin)(this.MemberwiseClone()));
        }
        
        public override bool ApplyUpdate(object connection) {
            try {
                if ((DatabaseUtils.IsConnectionReadyForExecuteACommand(connection) == false)) {
                    return false;
                }
                // Every row with the given CYMENEX is updated, not just one. Leaving
                // @ProcessedDateTime out writes NULL, and the other parameters default to 0.
                string TSQLCommand = @"CREATE PROCEDURE [backupRequests].[UpdateStatusBackupRequestByCYMENEX]
    @CYMENEX int = 0,
    @StatusValue int = 0,
    @ProcessedDateTime smalldatetime = null,
    @ErrorCode int = 0
AS    
BEGIN
    SET NOCOUNT OFF;

    UPDATE  dbo.backupRequests  SET Status = @StatusValue,ProcessedDateTime = @ProcessedDateTime,ResultCode = @ErrorCode
    WHERE (CYMENEX = @CYMENEX)
END;";
                System.Threading.Tasks.Task<bool> ExecutionTask = DatabaseUtils.ExecuteNonQuery(connection, TSQLCommand);
                ExecutionTask.Wait();
                return (ExecutionTask.Result == true);
            }
            catch (System.Exception ex) {
                return false;
            }
        }

        bool IDatabaseUpdatePlugin.Applied {
            get {
                return base.Applied;
            }
            set {
                base.Applied = value;
            }
        }

        System.DateTime IDatabaseUpdatePlugin.AppliedDateTime {
            get {
                return base.AppliedDateTime;
            }
            set {
                base.AppliedDateTime = value;
            }
        }
    }
}

namespace DBSchemaUpdater.Plugins._15100_15199 {
    using System;
    using Interfaces.Entities.AdminTool;
    using DBSchemaUpdaterCommon;
    using DBSchemaUpdater.Utils.Misc;
    
    
    /// <summary>
    /// Schema step 15121: redefines [aaKeys].[GetAAKeysRangeByInstallation] so pages are ordered by
    /// IDInstallation, KeyType, ID.
    /// </summary>
    public class Update15121 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin {
        
        private System.Guid _Guid;
        
        private System.DateTime _ReleaseDateTime;
        
        public override System.Guid ID {
            get {
                if ((this._Guid == default(System.Guid))) {
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return this._Guid;
            }
        }
        
        public override string Description {
            get {
                return "Change stored procedure [aaKeys][GetAAKeysRangeByInstallation] to sort the aakeys differently";
            }
        }
        
        public override int SchemaVersion {
            get {
                return 15121;
            }
        }
        
        public override System.DateTime ReleaseDateTime {
            get {
                if ((this._ReleaseDateTime == default(System.DateTime))) {
                    this._ReleaseDateTime = new System.DateTime(2016, 10, 18);
                }
                return this._ReleaseDateTime;
            }
        }
        
        public IDatabaseUpdatePlugin Clone() {
            return ((IDatabaseUpdatePlugin)(this.MemberwiseClone()));
        }
        
        public override bool ApplyUpdate(object connection) {
            try {
                if ((DatabaseUtils.IsConnectionReadyForExecuteACommand(connection) == false)) {
                    return false;
                }
                // The range is 1-based and inclusive. For example, RangeFrom 51 and RangeTo 100
                // skip 50 rows and fetch 50. RangeFrom must be at least 1, because OFFSET rejects
                // a negative count. IDInstallation 0 means every installation of the company.
                string TSQLCommand = @"ALTER PROCEDURE [aaKeys].[GetAAKeysRangeByInstallation] 
    @AACompanyCode tinyInt = -1,
   @IDInstallation int = -1,
   @RangeFrom int = 0,
   @RangeTo int = 0,
   @Total int OUTPUT,
   @ListRecordVersion int OUTPUT   
   AS
BEGIN
   SET NOCOUNT ON;   
   IF (@IDInstallation = 0)
   BEGIN
      SELECT * FROM AAKeys WHERE (AACompanyCode = @AACompanyCode) AND (Deleted = 0) ORDER BY IDInstallation, KeyType, ID 
        OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY   
      SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM AAKeys WHERE AACompanyCode = @AACompanyCode AND Deleted = 0);
   END
   ELSE
   BEGIN
      SELECT * FROM AAKeys WHERE (IDInstallation = @IDInstallation AND AACompanyCode = @AACompanyCode AND Deleted = 0) ORDER BY IDInstallation, KeyType, ID 
        OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY   
      SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM AAKeys WHERE (IDInstallation = @IDInstallation) AND (AACompanyCode = @AACompanyCode) AND (Deleted = 0));
   END

   SET @ListRecordVersion = (SELECT RecordVersion FROM ListRecordVersion WHERE IDInstallation = @IDInstallation AND IDSystem = 0 AND IDList = 4);
    IF @ListRecordVersion IS NULL 
      BEGIN
         SET @ListRecordVersion = 1
         INSERT INTO ListRecordVersion VALUES (@IDInstallation, 0, 4, 1)
      END
END;";
                System.Threading.Tasks.Task<bool> ExecutionTask = DatabaseUtils.ExecuteNonQuery(connection, TSQLCommand);
                ExecutionTask.Wait();
                return (ExecutionTask.Result == true);
            }
            catch (System.Exception ex) {
                return false;
            }
        }

        bool IDatabaseUpdatePlugin.Applied {
            get {
                return base.Applied;
            }
            set {
                base.Applied = value;
            }
        }

        System.DateTime IDatabaseUpdatePlugin.AppliedDateTime {
            get {
                return base.AppliedDateTime;
            }
            set {
                base.AppliedDateTime = value;
            }
        }
    }
}

namespace DBSchemaUpdater.Plugins._15100_15199 {
    using System;
    using Interfaces.Entities.AdminTool;
    using DBSchemaUpdaterCommon;
    using DBSchemaUpdater.Utils.Misc;
    
    
    /// <summary>
    /// Schema step 15120: moves AAKeys rows from KeyType 3 to KeyType 10.
    /// </summary>
    public class Update15120 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin {
        
        private System.Guid _Guid;
        
        private System.DateTime _ReleaseDateTime;
        
        public override System.Guid ID {
            get {
                if ((this._Guid == default(System.Guid))) {
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return this._Guid;
            }
        }
        
        public override string Description {
            get {
                return "Change the value of the KeyType for normal AAKeys from 3 to 10";
            }
        }
        
        public override int SchemaVersion {
            get {
                return 15120;
            }
        }
        
        public override System.DateTime ReleaseDateTime {
            get {
                if ((this._ReleaseDateTime == default(System.DateTime))) {
                    this._ReleaseDateTime = new System.DateTime(2016, 10, 18);
                }
                return this._ReleaseDateTime;
            }
        }
        
        public IDatabaseUpdatePlugin Clone() {
            return ((IDatabaseUpdatePlugin)(this.MemberwiseClone()));
        }
        
        public override bool ApplyUpdate(object connection) {
            try {
                if ((DatabaseUtils.IsConnectionReadyForExecuteACommand(connection) == false)) {
                    return false;
                }
                // Running this again changes only rows that have KeyType 3 at that moment. An
                // empty table or no such rows still counts as success.
                string TSQLCommand = "UPDATE AAKeys Set KeyType = 10 WHERE KeyType = 3;";
                System.Threading.Tasks.Task<bool> ExecutionTask = DatabaseUtils.ExecuteNonQuery(connection, TSQLCommand);
                ExecutionTask.Wait();
                return (ExecutionTask.Result == true);
            }
            catch (System.Exception ex) {
                return false;
            }
        }

        bool IDatabaseUpdatePlugin.Applied {
            get {
                return base.Applied;
            }
            set {
                base.Applied = value;
            }
        }

        System.DateTime IDatabaseUpdatePlugin.AppliedDateTime {
            get {
                return base.AppliedDateTime;
            }
            set {
                base.AppliedDateTime = value;
            }
        }
    }
}

namespace DBSchemaUpdater.Plugins._15100_15199 {
    using System;
    using Interfaces.Entities.AdminTool;
    using DBSchemaUpdaterCommon;
    using DBSchemaUpdater.Utils.Misc;
    
    
    /// <summary>
    /// Schema step 15119: creates [aaKeys].[EnableAAKey], which sets Active = 1 on the key with the
    /// given ID and company code.
    /// </summary>
    public class Update15119 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin {
        
        private System.Guid _Guid;
        
        private System.DateTime _ReleaseDateTime;
        
        public override System.Guid ID {
            get {
                if ((this._Guid == default(System.Guid))) {
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return this._Guid;
            }
        }
        
        public override string Description {
            get {
                return "CREATE PROCEDURE [aaKeys].[EnableAAKey]";
            }
        }
        
        public override int SchemaVersion {
            get {
                return 15119;
            }
        }
        
        public override System.DateTime ReleaseDateTime {
            get {
                if ((this._ReleaseDateTime == default(System.DateTime))) {
                    this._ReleaseDateTime = new System.DateTime(2016, 10, 18);
                }
                return this._ReleaseDateTime;
            }
        }
        
        public IDatabaseUpdatePlugin Clone() {
            return ((IDatabaseUpdatePlugin)(this.MemberwiseClone()));
        }
        
        public override bool ApplyUpdate(object connection) {
            try {
                if ((DatabaseUtils.IsConnectionReadyForExecuteACommand(connection) == false)) {
                    return false;
                }
                // @ID defaults to 0 and AACompanyCode has no default. With no matching row the
                // update changes nothing and does not fail. NOCOUNT OFF lets the caller see the
                // number of affected rows.
                string TSQLCommand = "CREATE PROCEDURE [aaKeys].[EnableAAKey]\r\n@ID int = 0,\r\n@AACompanyCode tinyint\r\nAS\r\nBEGIN\r\n " +
                    "  SET NOCOUNT OFF;\r\n   UPDATE AAKeys SET Active = 1 WHERE (ID = @ID) AND (AACompanyCode = @AACompanyCode" +
                    ") \r\nEND;";
                System.Threading.Tasks.Task<bool> ExecutionTask = DatabaseUtils.ExecuteNonQuery(connection, TSQLCommand);
                ExecutionTask.Wait();
                return (ExecutionTask.Result == true);
            }
            catch (System.Exception ex) {
                return false;
            }
        }

        bool IDatabaseUpdatePlugin.Applied {
            get {
                return base.Applied;
            }
            set {
                base.Applied = value;
            }
        }

        System.DateTime IDatabaseUpdatePlugin.AppliedDateTime {
            get {
                return base.AppliedDateTime;
            }
            set {
                base.AppliedDateTime = value;
            }
        }
    }
}
