using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using System.Windows;

namespace DBSchemaUpdater.Plugins._601_700
{
    using Utilities = DBSchemaUpdater.Utils;
    /// <summary>
    /// Each plugin applies exactly one schema change and reports success as a bool, never as an
    /// exception. Its place in the upgrade order comes from SchemaVersion.
    /// </summary>
    public class Update00622 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        private Guid _Guid;

        /// <summary>
        /// The ID is derived from the type's full name, so the same class always yields the same
        /// Guid across runs. Renaming or moving the class changes the ID, and the step may then
        /// look like a different, unapplied one.
        /// </summary>
        public override Guid ID
        {
            get 
            {
                // default(Guid) serves as the "not computed yet" marker, so the Guid is created on
                // first read and cached after that.
                if (_Guid == default(Guid))
                {
                    _Guid = Utilities.Misc.GuidUtils.Create(Utilities.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Add Field IDAux to the MechanicalPositions Table";
            }
        }

        public override int SchemaVersion
        {
            get { return 622; }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                // default(DateTime) marks the date as not yet set, so the value is built once, on
                // first read.
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2015, 3, 19);
                }
                return _ReleaseDateTime;
            }
        }

        /// <summary>
        /// MemberwiseClone makes a shallow copy, so a clone keeps any ID or release date already
        /// cached in this instance.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        /// <summary>
        /// Returns false when the connection isn't ready, when the command reports failure, or when
        /// anything throws. The caller can't tell these cases apart.
        /// </summary>
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }
                // The DEFAULT 0 is what lets a NOT NULL column be added to a table that already
                // holds rows. Every existing row receives 0. Without a default, SQL Server rejects
                // the ALTER on a non-empty table.
                string strCommand = string.Format("ALTER TABLE {0} ADD IDAux int NOT NULL DEFAULT 0;", DatabaseUtils.GetDBTableName("MechanicalPositions"));
                Task<bool> returnValue = DatabaseUtils.ExecuteNonQuery(connection, strCommand);
                // Blocks until the command finishes so the step completes before the next version
                // runs. A fault inside the task comes out of Wait as an AggregateException, and
                // the catch below turns it into false.
                returnValue.Wait();
                return returnValue.Result;
            }
            catch
            {
                return false;
            }
        }
    }

    public class Update00621 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        private Guid _Guid;

        public override Guid ID
        {
            get 
            {
                if (_Guid == default(Guid))
                {
                    _Guid = Utilities.Misc.GuidUtils.Create(Utilities.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Add Stored Procedure [adminTool].[UpdateCYMENEXPadding]";
            }
        }

        public override int SchemaVersion
        {
            get { return 621; }
        }
        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2015, 3, 12);
                }
                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        /// <summary>
        /// CREATE PROCEDURE fails if the procedure already exists, so running this step a second
        /// time returns false.
        /// </summary>
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }
                // string.Format is called with no arguments, but the text is still parsed as a
                // format string. Adding a literal { or } to the SQL would throw a FormatException,
                // which the catch turns into false.
                string strCommand = string.Format(
@"CREATE PROCEDURE [adminTool].[UpdateCYMENEXPadding]
   @CYMENEXPadding tinyint,
    @AACompanyCode tinyint
AS
BEGIN
   SET NOCOUNT ON;
   UPDATE Configuration SET CYMENEXPadding = @CYMENEXPadding WHERE @AACompanyCode = AACompanyCode;
END;"
                );
                Task<bool> returnValue = DatabaseUtils.ExecuteNonQuery(connection, strCommand);
                returnValue.Wait();
                return returnValue.Result;
            }
            catch
            {
                return false;
            }
        }
    }

    public class Update00620 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        private Guid _Guid;

        public override Guid ID
        {
            get 
            {
                if (_Guid == default(Guid))
                {
                    _Guid = Utilities.Misc.GuidUtils.Create(Utilities.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Add field CYMENEXPadding to Configuration table";
            }
        }

        public override int SchemaVersion
        {
            get { return 620; }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2015, 3, 12);
                }
                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }
                // NOT NULL together with a default fills the new column on every existing
                // Configuration row, so adding it to a populated table succeeds.
                string strCommand = string.Format("ALTER TABLE {0} Add CYMENEXPadding TinyInt NOT NULL Default 0x1E;",
                    DatabaseUtils.GetDBTableName("Configuration"));
                Task<bool> returnValue = DatabaseUtils.ExecuteNonQuery(connection, strCommand);
                returnValue.Wait();
                return returnValue.Result;
            }
            catch
            {
                return false;
            }
        }
    }

    public class Update00619 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        private Guid _Guid;

        public override Guid ID
        {
            get 
            {
                if (_Guid == default(Guid))
                {
                    _Guid = Utilities.Misc.GuidUtils.Create(Utilities.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Add Stored Procedure [keyAccesses].[DeleteKeyAccessesByID]";
            }
        }

        public override int SchemaVersion
        {
            get { return 619; }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2015, 3, 11);
                }
                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }
                // This procedure lives in the keyAccesses schema created by version 612, so it
                // fails if that step hasn't run. The five parameters match the columns of the
                // unique index from version 613, so one call deletes at most one row. A key that
                // doesn't exist deletes nothing and raises no error.
                string strCommand = string.Format(
@"CREATE PROCEDURE [keyAccesses].[DeleteKeyAccessesByID]
   @IDInstallation int = 0,
   @IDSystem int = 0,
    @KeyType TinyInt = 0,
    @IDKey int = 0,
    @Block int = 1
AS
BEGIN
   SET NOCOUNT ON;
   DELETE FROM KeyAccesses WHERE (@IDInstallation = IDInstallation AND IDSystem = @IDSystem AND KeyType = @KeyType AND IDKey = @IDKey AND Block = @Block);
END;"
                );
                Task<bool> returnValue = DatabaseUtils.ExecuteNonQuery(connection, strCommand);
                returnValue.Wait();
                return returnValue.Result;
            }
            catch
            {
                return false;
            }
        }
    }

    public class Update00618 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        private Guid _Guid;

        public override Guid ID
        {
            get 
            {
                if (_Guid == default(Guid))
                {
                    _Guid = Utilities.Misc.GuidUtils.Create(Utilities.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Add Stored Procedure [keyAccesses].[UpdateKeyAccessesByID]";
            }
        }

        public override int SchemaVersion
        {
            get { return 618; }
        }
        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2015, 3, 11);
                }
                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }
                // The match uses the same five columns as the unique index from version 613, so at
                // most one row's Accesses is replaced. A missing row is not created, and the call
                // still succeeds.
                string strCommand = string.Format(
@"CREATE PROCEDURE [keyAccesses].[UpdateKeyAccessesByID]
   @IDInstallation int = 0,
   @IDSystem int = 0,
    @KeyType TinyInt = 0,
    @IDKey int = 0,
    @Block int = 1,
    @Accesses varBinary(max)
AS
BEGIN
   SET NOCOUNT ON;
   UPDATE KeyAccesses SET Accesses = @Accesses WHERE
        (@IDInstallation = IDInstallation AND IDSystem = @IDSystem AND KeyType = @KeyType AND IDKey = @IDKey AND Block = @Block);
END;"
                );
                Task<bool> returnValue = DatabaseUtils.ExecuteNonQuery(connection, strCommand);
                returnValue.Wait();
                return returnValue.Result;
            }
            catch
            {
                return false;
            }
        }
    }

    public class Update00617 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        private Guid _Guid;

        public override Guid ID
        {
            get 
            {
                if (_Guid == default(Guid))
                {
                    _Guid = Utilities.Misc.GuidUtils.Create(Utilities.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Add Stored Procedure [keyAccesses].[CreateKeyAccesses]";
            }
        }

        public override int SchemaVersion
        {
            get { return 617; }
        }
        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2015, 3, 11);
                }
                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }
                // The unique index from version 613 covers IDInstallation, IDSystem, KeyType,
                // IDKey and Block. Inserting a combination that already exists raises an error
                // instead of adding a second row.
                string strCommand = string.Format(
@"CREATE PROCEDURE [keyAccesses].[CreateKeyAccesses]
   @IDInstallation int = 0,
   @IDSystem int = 0,
    @KeyType TinyInt = 0,
    @IDKey int = 0,
    @Block int = 1,
    @Accesses varBinary(max)
AS
BEGIN
   SET NOCOUNT ON;
   INSERT INTO KeyAccesses 
        (IDInstallation, IDSystem, KeyType, IDKey, Block, Accesses)
    VALUES 
        (@IDInstallation, @IDSystem, @KeyType, @IDKey, @Block, @Accesses);
END;"
                );
                Task<bool> returnValue = DatabaseUtils.ExecuteNonQuery(connection, strCommand);
                returnValue.Wait();
                return returnValue.Result;
            }
            catch
            {
                return false;
            }
        }
    }

    public class Update00616 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        private Guid _Guid;

        public override Guid ID
        {
            get 
            {
                if (_Guid == default(Guid))
                {
                    _Guid = Utilities.Misc.GuidUtils.Create(Utilities.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Add Stored Procedure [keyAccesses].[SelectAllKeyAccessesByIDSystem]";
            }
        }

        public override int SchemaVersion
        {
            get { return 616; }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2015, 3, 4);
                }
                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }
                // Filters on installation and system only, so every KeyType, IDKey and Block for
                // that system is returned. SELECT * means the result columns follow the table's
                // current shape.
                string strCommand = string.Format(
@"CREATE PROCEDURE [keyAccesses].[SelectAllKeyAccessesByIDSystem]
   @IDInstallation int = 0,
   @IDSystem int = 0   
AS
BEGIN
   SET NOCOUNT ON;
   SELECT * FROM dbo.KeyAccesses WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem)
END;"
                );
                Task<bool> returnValue = DatabaseUtils.ExecuteNonQuery(connection, strCommand);
                returnValue.Wait();
                return returnValue.Result;
            }
            catch
            {
                return false;
            }
        }
    }

    public class Update00615 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        private Guid _Guid;

        public override Guid ID
        {
            get 
            {
                if (_Guid == default(Guid))
                {
                    _Guid = Utilities.Misc.GuidUtils.Create(Utilities.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Edit Stored Procedure [systems].[CreateSystem] to pass the KeyAccessesMode field ";
            }
        }

        public override int SchemaVersion
        {
            get { return 615; }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2015, 3, 3);
                }
                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }
                // ALTER PROCEDURE replaces the whole body, so every column and parameter from the
                // previous definition has to be restated here. The procedure must already exist,
                // or this step fails.
                string strCommand = string.Format(
@"ALTER PROCEDURE [systems].[CreateSystem]
 @IdInstallation int = 0,
   @ID int = 0,
   @SystemNo char(15) = null,
   @Project char(100) = null,
   @SystemType tinyint = null,
   @Image varbinary(max) = null,
   @Address1 char(50) = null,
   @Address2 char(50) = null,
   @City char(50) = null,
   @ZipCode char(50) = null,
   @State char(50) = null,
   @Country char(50) = null,
   @CaseNo char(50) = null,
    @Notes Text= null,
    @PrivateNotes Text= null,
   @CreationProgramType tinyint = 1,
   @CreationUsername char(15) = null,
   @CreationDateTime smalldatetime = null,
   @InUseBy int = null,
   @InUseSince smalldatetime = null,
   @InUse bit = 0,
   @UpdatingInfoProgramType tinyint = 1,
   @UpdatingInfoUsername char(50) = null, 
   @UpdatingInfoDateTime smalldatetime = null,
   @UpdatingInfoVersion int = 0,
   @ImportingInfoProgramType tinyint = 1,
   @ImportingInfoUsername char(50) = null,
   @ImportingInfoDateTime smalldatetime = null,
    @ExportingInfo_CMX_Username char(50) = null,
   @ExportingInfo_CMX_DateTime smalldatetime = null,
    @ExportingInfo_CMX_Version int = 0,
    @Lockings int = 0,
    @BrandingCode int = 0,
    @IDCustomer int = 0,
    @DCS_ID int = 0,
    @DCS_DeploymentEnvironment varchar(200) = null,
    @ActivationCodeRandomPart char(30) = null,
    @PendingChangesToDCS bit = 0,
    @MaxNumberOfCLIQGoCylinders int = 50,
    @SystemTimeZone varchar(100) = null,
    @KeyAccessesMode TinyInt = 1
AS
BEGIN
   SET NOCOUNT ON;
   INSERT INTO dbo.Systems(IDInstallation, ID, SystemNo, Project, SystemType, Image, Address1, Address2, City, ZipCode, State, Country, CaseNo, Notes, PrivateNotes, CreationInfo_ProgramType,
                            CreationInfo_Username, CreationInfo_DateTime, InUse, InUseBy, InUseSince, UpdatingInfo_ProgramType, UpdatingInfo_Username, UpdatingInfo_DateTime,
                            UpdatingInfo_Version, ImportingInfo_ProgramType, ImportingInfo_Username, ImportingInfo_DateTime, Lockings,
                            ExportingInfo_CMX_Username, ExportingInfo_CMX_DateTime, ExportingInfo_CMX_Version, BrandingCode, IDCustomer, DCS_ID, DCS_DeploymentEnvironment, ActivationCodeRandomPart, 
                            PendingChangesToDCS, MaxNumberOfCLIQGoCylinders, SystemTimeZone, KeyAccessesMode)
   VALUES (@IDInstallation, @ID, @SystemNo, @Project, @SystemType, @Image, @Address1, @Address2, @City, @ZipCode, @State, @Country, @CaseNo, @Notes, @PrivateNotes, @CreationProgramType, 
           @CreationUsername, @CreationDateTime, @InUse, @InUseBy, @InUseSince,   @UpdatingInfoProgramType, @UpdatingInfoUsername, @UpdatingInfoDateTime,@UpdatingInfoVersion, 
           @ImportingInfoProgramType, @ImportingInfoUsername, @ImportingInfoDateTime, @Lockings,
           @ExportingInfo_CMX_Username, @ExportingInfo_CMX_DateTime, @ExportingInfo_CMX_Version, @BrandingCode, @IDCustomer, @DCS_ID, @DCS_DeploymentEnvironment, @ActivationCodeRandomPart, 
           @PendingChangesToDCS, @MaxNumberOfCLIQGoCylinders, @SystemTimeZone, @KeyAccessesMode)
END;"
                );
                Task<bool> returnValue = DatabaseUtils.ExecuteNonQuery(connection, strCommand);
                returnValue.Wait();
                return returnValue.Result;
            }
            catch
            {
                return false;
            }
        }
    }

    public class Update00614 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        private Guid _Guid;

        public override Guid ID
        {
            get 
            {
                if (_Guid == default(Guid))
                {
                    _Guid = Utilities.Misc.GuidUtils.Create(Utilities.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Add KeyAccessesMode to the Systems table";
            }
        }

        public override int SchemaVersion
        {
            get { return 614; }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2015, 3, 3);
                }
                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }
                // The default of 1 is assigned to every existing Systems row when the column is
                // added. Because the column is NOT NULL, an insert that omits it gets 1.
                string strCommand = string.Format("ALTER TABLE {0} Add KeyAccessesMode TinyInt NOT NULL Default 1;",
                    DatabaseUtils.GetDBTableName("Systems"));
                Task<bool> returnValue = DatabaseUtils.ExecuteNonQuery(connection, strCommand);
                returnValue.Wait();
                return returnValue.Result;
            }
            catch
            {
                return false;
            }
        }
    }

    public class Update00613 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        private Guid _Guid;

        public override Guid ID
        {
            get 
            {
                if (_Guid == default(Guid))
                {
                    _Guid = Utilities.Misc.GuidUtils.Create(Utilities.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Create keyAccesses Index";
            }
        }

        public override int SchemaVersion
        {
            get { return 613; }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2015, 3, 3);
                }
                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }
                // This is the unique key on KeyAccesses that the create, update and delete
                // procedures in versions 617–619 match on. Creating it fails if the table already
                // holds duplicate key combinations, and it fails if the index already exists.
                string strCommand = string.Format(
@"
CREATE UNIQUE NONCLUSTERED INDEX [KeyAccesses_IND_IDInstallation_IDSystem_KeyType_ID_Block] ON [dbo].[KeyAccesses] 
(
    [IDInstallation] ASC,
    [IDSystem] ASC,
    [KeyType] ASC,
    [IDKey] ASC,
   [Block] ASC
)WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, SORT_IN_TEMPDB = OFF, IGNORE_DUP_KEY = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY];"
                );
                Task<bool> returnValue = DatabaseUtils.ExecuteNonQuery(connection, strCommand);
                returnValue.Wait();
                return returnValue.Result;
            }
            catch
            {
                return false;
            }
        }
    }

    public class Update00612 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        private Guid _Guid;

        public override Guid ID
        {
            get 
            {
                if (_Guid == default(Guid))
                {
                    _Guid = Utilities.Misc.GuidUtils.Create(Utilities.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Create keyAccesses schema";
            }
        }

        public override int SchemaVersion
        {
            get { return 612; }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2015, 3, 3);
                }
                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }
                // CREATE SCHEMA has to be the only statement in its batch, so it is sent by
                // itself. It fails if the keyAccesses schema already exists, and the keyAccesses
                // procedures in later versions depend on it.
                string strCommand = string.Format("CREATE SCHEMA [keyAccesses] AUTHORIZATION [dbo];");
                Task<bool> returnValue = DatabaseUtils.ExecuteNonQuery(connection, strCommand);
                returnValue.Wait();
                return returnValue.Result;
            }
            catch
            {
                return false;
            }
        }
    }

}
