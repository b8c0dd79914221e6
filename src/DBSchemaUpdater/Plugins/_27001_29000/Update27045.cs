/*
 * Replaces the customTasks schema and the CustomTasks table with a RebuildBackupList table. A
 * rebuildBackupList schema holds five procedures that insert, check, read, update and delete rows
 * by AACompanyCode. ApplyUpdate sends each statement as its own command, in array order, because
 * CREATE SCHEMA and CREATE PROCEDURE each need their own batch. All stops at the first command
 * that returns false, and nothing shown rolls back the earlier ones, so a failed run leaves the
 * database partly changed.
 */
using System;
using System.Linq;


using DBSchemaUpdater.Utils.Misc;

using DBSchemaUpdaterCommon;

using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._27001_29000 {
    public class Update27045 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin {
        public override int SchemaVersion => 27045;

        public override string Description => "Create table RebuildBackupList instead of CustomTasks";

        public override bool ApplyUpdate(object connection) {
            // The rebuildBackupList schema must be created before the CREATE PROCEDURE commands,
            // because each procedure name is qualified with it.
            return (new[] {
                DropSchemaCustomTasks,
                DropTableCustomTask,
                CreateTableRebuildBackupList,
                CreateSchemaRebuildBackupList,
                CreateRebuildBackupListProcedure,
                CheckIfRebuildBackupListByAACodeProcedure,
                GetRebuildBackupListByAACompanyCodeProcedure,
                UpdateRebuildBackupListByAACompanyCodeProcedure,
                DeleteRebuildBackupListProcedure
            }).All(command => DatabaseUtils.ExecuteNonQuery(connection, command).Result);
        }

        /// <summary>
        /// Built once, when the type is initialised, by DropSchema.CreateDropSchemaCommandFor; the
        /// returned text is sent unchanged.
        /// </summary>
        private static readonly string DropSchemaCustomTasks = DBSessionsSchemaUpdater.Utils.DropSchema.CreateDropSchemaCommandFor("customTasks");

        public const string DropTableCustomTask = "DROP TABLE [CustomTasks]";

        /// <summary>
        /// The table has no primary key or unique constraint, so several rows can share an
        /// AACompanyCode. The update and delete procedures act on every row with the given code.
        /// </summary>
        public const string CreateTableRebuildBackupList = " CREATE TABLE [dbo].[RebuildBackupList](" +
" [AACompanyCode] TinyInt NOT NULL," +
" [RebuildBackupListTaskInProgress] bit NOT NULL," +
" [RebuildStartedBy] nchar(50) NOT NULL," +
" [RebuildStartedAt] datetime2(3) NOT NULL," +
" [RebuildState] TinyInt NOT NULL," +
" [NewBackupFilesFound] int NOT NULL" +
")";
        private static string CreateSchemaRebuildBackupList = "CREATE SCHEMA rebuildBackupList";

        /// <summary>
        /// Returns a single row holding 1 when at least one row has the code, otherwise 0. Because
        /// NOCOUNT is off, row-count messages are also sent.
        /// </summary>
        private const string CheckIfRebuildBackupListByAACodeProcedure = @"
CREATE PROCEDURE [rebuildBackupList].[CheckIfExistsRebuildBackupListByAACode]
   @AACompanyCode TinyInt
   AS
BEGIN
     SET NOCOUNT OFF;
     IF EXISTS(SELECT TOP 1 1 from [RebuildBackupList] where AACompanyCode = @AACompanyCode)
     SELECT 1
    ELSE
        SELECT 0
END;";

        private const string GetRebuildBackupListByAACompanyCodeProcedure = @"
CREATE PROCEDURE [rebuildBackupList].[GetRebuildBackupListByAACompanyCode]
    @AACompanyCode TinyInt
    AS
BEGIN
	SET NOCOUNT ON;
    SELECT * FROM [RebuildBackupList] WHERE AACompanyCode = @AACompanyCode
END;
";
        private const string CreateRebuildBackupListProcedure = @"
CREATE PROCEDURE [rebuildBackupList].[CreateRebuildBackupList]
    @AACompanyCode TinyInt,
    @RebuildBackupListTaskInProgress bit,
    @RebuildStartedAt smalldatetime,
    @RebuildStartedBy nchar(50),
    @RebuildState TinyInt,
    @NewBackupFilesFound int
AS
BEGIN
    SET NOCOUNT OFF;
    INSERT INTO [RebuildBackupList] (AACompanyCode, RebuildBackupListTaskInProgress,
                                    RebuildStartedAt, RebuildStartedBy, RebuildState, NewBackupFilesFound)
                     VALUES (@AACompanyCode, @RebuildBackupListTaskInProgress,
                                    @RebuildStartedAt, @RebuildStartedBy, @RebuildState, @NewBackupFilesFound)
END;";

        /// <summary>
        /// Deletes every row with the given code. A code with no rows affects nothing and raises no
        /// error.
        /// </summary>
        private const string DeleteRebuildBackupListProcedure = @"
CREATE PROCEDURE [rebuildBackupList].[DeleteRebuildBackupListByAACompanyCode]
    @AACompanyCode tinyint
AS
BEGIN
	SET NOCOUNT OFF;   
    DELETE FROM [RebuildBackupList] WHERE AACompanyCode = @AACompanyCode
END;";

        /// <summary>
        /// Matches on AACompanyCode alone and overwrites all five other columns, so callers must
        /// pass every value, not only the ones that changed.
        /// </summary>
        private const string UpdateRebuildBackupListByAACompanyCodeProcedure = @"
CREATE PROCEDURE [rebuildBackupList].[UpdateRebuildBackupListByAACompanyCode]
    @AACompanyCode TinyInt,
    @RebuildBackupListTaskInProgress bit,
    @RebuildStartedAt smalldatetime,
    @RebuildStartedBy nchar(50),
    @RebuildState TinyInt,
    @NewBackupFilesFound int
    AS
BEGIN
    SET NOCOUNT OFF;
    UPDATE [RebuildBackupList] SET
    RebuildBackupListTaskInProgress = @RebuildBackupListTaskInProgress,
    RebuildStartedAt = @RebuildStartedAt,
    RebuildStartedBy = @RebuildStartedBy,
    RebuildState = @RebuildState,
    NewBackupFilesFound = @NewBackupFilesFound
WHERE AACompanyCode = @AACompanyCode
END;";
        public override System.Guid ID { get; } = GuidUtils.Create(GuidUtils.DnsNamespace, typeof(Update27045).ToString());
        public override System.DateTime ReleaseDateTime { get; } = new System.DateTime(2018, 4, 20);
        public IDatabaseUpdatePlugin Clone() {
            return (IDatabaseUpdatePlugin) base.MemberwiseClone();
        }

        bool IDatabaseUpdatePlugin.Applied {
            get => base.Applied;
            set => base.Applied = value;
        }

        System.DateTime IDatabaseUpdatePlugin.AppliedDateTime {
            get => base.AppliedDateTime;
            set => base.AppliedDateTime = value;
        }
    }
}
