namespace DBSchemaUpdater.Plugins._201_300 {
    using System;
    using Interfaces.Entities.AdminTool;
    using DBSchemaUpdaterCommon;
    using DBSchemaUpdater.Utils.Misc;
    
    
    /// <summary>
    /// Schema step 288: creates [aaKeys].[CreateAAKey], which inserts one AAKeys row from its
    /// parameters. The step is picked out by ID and SchemaVersion, not by this class name.
    /// </summary>
    public class Update00288 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin {
        
        private System.Guid _Guid;
        
        private System.DateTime _ReleaseDateTime;
        
        public override System.Guid ID {
            get {
                // The ID is worked out on first read and cached. default(Guid) means "not yet
                // computed", so later reads reuse the same value.
                if ((this._Guid == default(System.Guid))) {
                    // The ID comes from the full type name, so it stays the same across runs and
                    // machines. Renaming or moving the class changes it, and the step would then
                    // look unapplied.
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return this._Guid;
            }
        }
        
        public override string Description {
            get {
                return "Creation of the Stored Procedure [aaKeys].[CreateAAKey] ";
            }
        }
        
        public override int SchemaVersion {
            get {
                return 288;
            }
        }
        
        public override System.DateTime ReleaseDateTime {
            get {
                // Built lazily with the same default-means-unset check as the ID. The date is
                // fixed for this step.
                if ((this._ReleaseDateTime == default(System.DateTime))) {
                    this._ReleaseDateTime = new System.DateTime(2014, 9, 25);
                }
                return this._ReleaseDateTime;
            }
        }
        
        /// <summary>
        /// This is a shallow copy, so the clone starts with the same cached ID, release date and
        /// base state as the source.
        /// </summary>
        public IDatabaseUpdatePlugin Clone() {
            return ((IDatabaseUpdatePlugin)(this.MemberwiseClone()));
        }
        
        /// <summary>
        /// Returns true only when the batch runs and ExecuteNonQuery reports success. A connection
        /// that is not ready gives false before any SQL is sent.
        /// </summary>
        public override bool ApplyUpdate(object connection) {
            try {
                if ((DatabaseUtils.IsConnectionReadyForExecuteACommand(connection) == false)) {
                    return false;
                }
                // string.Format gets no arguments here, so the text must hold no curly braces or
                // Format throws. CREATE PROCEDURE fails if the procedure already exists.
                string TSQLCommand = string.Format(@"CREATE PROCEDURE [aaKeys].[CreateAAKey]
   @ID int,
    @AACompanyCode tinyint,  
   @Name varchar(100), 
    @Marking char(25), 
    @AlternativeMarking char(25), 
   @Notes Text,
   @AAKeyType tinyint,    
    @Deleted bit,
    @Pickmarked bit,    
    @CLIQIdentity_Group int,
    @CLIQIdentity_ID int,    
    @PublicID1 int,
    @PublicID2 int,
    @PublicID3 int,
    @ProgrammingInfo_Mode tinyint = 1,
    @ProgrammingInfo_DateTime DateTime2 = '1900-01-01 00:00:00',
    @ProgrammingInfo_SerialNumber int = 0,
    @ProgrammingInfo_IDElectronicProductUsed int = 0,
    @IDElectronicProductAssigned int = 0,
    @IDUser int = 0,
    @PINTries int = 0,
    @PUKTries int = 0,
    @ProgrammingInfo_Hardware_CompVersion int,
    @ProgrammingInfo_Hardware_BoardDateStamp SmallDateTime = '1900-01-01 00:00:00',
    @ProgrammingInfo_Wafer_Sort SmallDateTime = '1900-01-01 00:00:00',
    @ProgrammingInfo_Wafer_Lot char(6),
    @ProgrammingInfo_Wafer_Number int,
    @ProgrammingInfo_Wafer_CoordinateX int,
    @ProgrammingInfo_Wafer_CoordinateY int,
    @ProgrammingInfo_Options_AA varbinary(8),
    @ProgrammingInfo_Options_C varbinary(8),
    @ProgrammingInfo_Firmware_DownloadedStatus tinyint,
    @ProgrammingInfo_Firmware_BoardFCode tinyint,
    @ProgrammingInfo_Firmware_BoardAACode tinyint,  
    @ProgrammingInfo_Firmware_BoardFlavorCode int,
    @ProgrammingInfo_Firmware_BoardMajorVersion tinyint,
    @ProgrammingInfo_Firmware_BoardMinorVersion tinyint,
    @ProgrammingInfo_Firmware_BoardStamp int
AS     
BEGIN
    SET NOCOUNT ON;
    INSERT INTO AAKeys (ID, AACompanyCode, Name, Marking, AlternativeMarking, Notes, AAKeyType, Deleted, Pickmarked, 
        CLIQIdentity_Group, CLIQIdentity_ID, PublicID1, PublicID2, PublicID3, ProgrammingInfo_Mode, ProgrammingInfo_DateTime, ProgrammingInfo_SerialNumber,
        ProgrammingInfo_IDElectronicProductUsed, IDElectronicProductAssigned, IDUser, PINTries, PUKTries, ProgrammingInfo_Hardware_CompVersion, ProgrammingInfo_Hardware_BoardDateStamp,
        ProgrammingInfo_Wafer_Sort, ProgrammingInfo_Wafer_Lot, ProgrammingInfo_Wafer_Number, ProgrammingInfo_Wafer_CoordinateX, ProgrammingInfo_Wafer_CoordinateY,
        ProgrammingInfo_Options_AA, ProgrammingInfo_Options_C, ProgrammingInfo_Firmware_DownloadedStatus, ProgrammingInfo_Firmware_BoardFCode, ProgrammingInfo_Firmware_BoardAACode,  
        ProgrammingInfo_Firmware_BoardFlavorCode, ProgrammingInfo_Firmware_BoardMajorVersion, ProgrammingInfo_Firmware_BoardMinorVersion, ProgrammingInfo_Firmware_BoardStamp)
   VALUES (@ID, @AACompanyCode, @Name, @Marking, @AlternativeMarking, @Notes, @AAKeyType, @Deleted, @Pickmarked, 
        @CLIQIdentity_Group, @CLIQIdentity_ID, @PublicID1, @PublicID2, @PublicID3, @ProgrammingInfo_Mode, @ProgrammingInfo_DateTime, @ProgrammingInfo_SerialNumber,
        @ProgrammingInfo_IDElectronicProductUsed, @IDElectronicProductAssigned, @IDUser, @PINTries, @PUKTries, @ProgrammingInfo_Hardware_CompVersion, @ProgrammingInfo_Hardware_BoardDateStamp,
        @ProgrammingInfo_Wafer_Sort, @ProgrammingInfo_Wafer_Lot, @ProgrammingInfo_Wafer_Number, @ProgrammingInfo_Wafer_CoordinateX, @ProgrammingInfo_Wafer_CoordinateY,
        @ProgrammingInfo_Options_AA, @ProgrammingInfo_Options_C, @ProgrammingInfo_Firmware_DownloadedStatus, @ProgrammingInfo_Firmware_BoardFCode, @ProgrammingInfo_Firmware_BoardAACode,  
        @ProgrammingInfo_Firmware_BoardFlavorCode, @ProgrammingInfo_Firmware_BoardMajorVersion, @ProgrammingInfo_Firmware_BoardMinorVersion, @ProgrammingInfo_Firmware_BoardStamp)
END;");
                System.Threading.Tasks.Task<bool> ExecutionTask = DatabaseUtils.ExecuteNonQuery(connection, TSQLCommand);
                // Wait blocks the calling thread until the batch ends. A fault inside the task
                // comes out as an exception and lands in the catch below.
                ExecutionTask.Wait();
                return (ExecutionTask.Result == true);
            }
            catch (System.Exception ex) {
                // Any exception, including one from Wait, is reported only as false. The caller
                // gets no detail.
                return false;
            }
        }

        bool IDatabaseUpdatePlugin.Applied {
            get {
                // The explicit interface member just forwards to the base class, so both views of
                // Applied share one stored value.
                return base.Applied;
            }
            set {
                base.Applied = value;
            }
        }

        System.DateTime IDatabaseUpdatePlugin.AppliedDateTime {
            get {
                // The applied time is kept only in the base class. This forwarder adds no logic of
                // its own.
                return base.AppliedDateTime;
            }
            set {
                base.AppliedDateTime = value;
            }
        }
    }
}

namespace DBSchemaUpdater.Plugins._201_300 {
    using System;
    using Interfaces.Entities.AdminTool;
    using DBSchemaUpdaterCommon;
    using DBSchemaUpdater.Utils.Misc;
    
    
    /// <summary>
    /// Schema step 304: creates [aaKeys].[GetAAKeyByCLIQIdentity], which returns AAKeys rows
    /// matching the group, the ID and the company code.
    /// </summary>
    public class Update00304 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin {
        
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
                return "Create new stored procedure GetAAKeyByCLIQIdentity";
            }
        }
        
        public override int SchemaVersion {
            get {
                return 304;
            }
        }
        
        public override System.DateTime ReleaseDateTime {
            get {
                if ((this._ReleaseDateTime == default(System.DateTime))) {
                    this._ReleaseDateTime = new System.DateTime(2014, 9, 26);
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
                // Group and ID default to 0, but AACompanyCode has no default, so every caller
                // must pass it. SELECT * returns every column, so columns added to AAKeys later
                // appear in the result too.
                string TSQLCommand = string.Format(@"CREATE PROCEDURE [aaKeys].[GetAAKeyByCLIQIdentity]
@CLIQIdentity_Group int = 0,
@CLIQIdentity_ID int = 0,
@AACompanyCode  tinyint
AS
BEGIN
   SET NOCOUNT ON;
    SELECT * FROM AAKeys WHERE (CLIQIdentity_Group = @CLIQIdentity_Group) AND (CLIQIdentity_ID = @CLIQIdentity_ID) AND (AACompanyCode = @AACompanyCode)
END;");
                System.Threading.Tasks.Task<bool> ExecutionTask = DatabaseUtils.ExecuteNonQuery(connection, TSQLCommand);
                ExecutionTask.Wait();
                // The return value mirrors the result of the single CREATE batch.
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

namespace DBSchemaUpdater.Plugins._201_300 {
    using System;
    using Interfaces.Entities.AdminTool;
    using DBSchemaUpdaterCommon;
    using DBSchemaUpdater.Utils.Misc;
    
    
    /// <summary>
    /// Schema step 497: drops the default constraint on UserRights.IDInstallation, then adds a
    /// unique index on (IDUser, IDInstallation).
    /// </summary>
    public class Update00497 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin {
        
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
                return "Delete user rights restriction";
            }
        }
        
        public override int SchemaVersion {
            get {
                return 497;
            }
        }
        
        public override System.DateTime ReleaseDateTime {
            get {
                if ((this._ReleaseDateTime == default(System.DateTime))) {
                    this._ReleaseDateTime = new System.DateTime(2014, 9, 22);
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
                // The constraint name is looked up in the catalog for the current user's schema.
                // If no default exists, concatenating with the NULL subquery result makes
                // @CONSTRAINT NULL, and exec of NULL does nothing.
                string TSQLCommand = @"Declare @TABLENAME varchar(max), @COLUMN varchar(max)
SET @TABLENAME = 'UserRights'
SET @COLUMN = 'IDInstallation'
Declare @CONSTRAINT varchar(max)
                    set @CONSTRAINT ='ALTER TABLE '+@TABLENAME+' DROP CONSTRAINT '
                    set @CONSTRAINT = @CONSTRAINT + (select SYS_OBJ.name as CONSTRAINT_NAME
                    from sysobjects SYS_OBJ
                    join syscomments SYS_COM on SYS_OBJ.id = SYS_COM.id
                    join sysobjects SYS_OBJx on SYS_OBJ.parent_obj = SYS_OBJx.id 
                    join sysconstraints SYS_CON on SYS_OBJ.id = SYS_CON.constid
                    join syscolumns SYS_COL on SYS_OBJx.id = SYS_COL.id
                    and SYS_CON.colid = SYS_COL.colid
                    where
                    SYS_OBJ.uid = user_id() and SYS_OBJ.xtype = 'D'
                    and SYS_OBJx.name=@TABLENAME and SYS_COL.name=@COLUMN)
                    exec(@CONSTRAINT);

DECLARE @ConstraintName nvarchar(200)
SELECT @ConstraintName = Name FROM SYS.DEFAULT_CONSTRAINTS 
WHERE PARENT_OBJECT_ID = OBJECT_ID('__TableName__') AND PARENT_COLUMN_ID = (SELECT column_id FROM sys.columns WHERE NAME = N'__ColumnName__' AND object_id = OBJECT_ID(N'__TableName__'))
IF @ConstraintName IS NOT NULL
    EXEC('ALTER TABLE __TableName__ DROP CONSTRAINT ' + @ConstraintName);";
                // One task variable is reused for both batches, so only the second batch's result
                // reaches the return value.
                System.Threading.Tasks.Task<bool> ExecutionTask;
                ExecutionTask = DatabaseUtils.ExecuteNonQuery(connection, TSQLCommand);
                ExecutionTask.Wait();
                // Creating the unique index fails if any (IDUser, IDInstallation) pair already
                // appears more than once. Such rows must be gone before this step runs.
                TSQLCommand = @"CREATE UNIQUE NONCLUSTERED INDEX [UserRights_IND_IDUser_IDInstallation] ON [dbo].[UserRights] 
(
   [IDUser] ASC,
   [IDInstallation] ASC
)WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, SORT_IN_TEMPDB = OFF, IGNORE_DUP_KEY = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY];";
                ExecutionTask = DatabaseUtils.ExecuteNonQuery(connection, TSQLCommand);
                ExecutionTask.Wait();
                // Success here depends only on the index batch; the result of the earlier
                // constraint batch is not checked.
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

namespace DBSchemaUpdater.Plugins._201_300 {
    using System;
    using Interfaces.Entities.AdminTool;
    using DBSchemaUpdaterCommon;
    using DBSchemaUpdater.Utils.Misc;
    
    
    /// <summary>
    /// Schema step 232: adds a unique index on ElectronicProductsBinaryData over (ID,
    /// ElectronicProductBinaryType).
    /// </summary>
    public class Update00232 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin {
        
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
                return "Creation of the ElectronicProductsBinaryData index";
            }
        }
        
        public override int SchemaVersion {
            get {
                return 232;
            }
        }
        
        public override System.DateTime ReleaseDateTime {
            get {
                if ((this._ReleaseDateTime == default(System.DateTime))) {
                    this._ReleaseDateTime = new System.DateTime(2014, 8, 12);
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
                // The table name comes from GetDBTableName and is placed at {0}. The index fails
                // to build while duplicate (ID, ElectronicProductBinaryType) pairs exist.
                string TSQLCommand = string.Format("CREATE UNIQUE NONCLUSTERED INDEX [ElectronicProductsBinaryData_IND_ID_ElectronicProductBinaryType] ON {0} \r\n(\r\n    [ID] ASC,\r\n   [ElectronicProductBinaryType] ASC\r\n)WITH (PAD_INDEX " +
                        " = OFF, STATISTICS_NORECOMPUTE  = OFF, SORT_IN_TEMPDB = OFF, IGNORE_DUP_KEY = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY];", DatabaseUtils.GetDBTableName("ElectronicProductsBinaryData"));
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
