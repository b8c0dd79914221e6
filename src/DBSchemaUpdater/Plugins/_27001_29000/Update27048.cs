/*
 * Creates an AFTER UPDATE trigger on dbo.Users that copies a username change into every other
 * table column listed as holding that username. The trigger body is assembled once, when the type
 * is initialised, from a list of table and column pairs, and ApplyUpdate then sends it as a single
 * batch. IF UPDATE (Username) is true whenever Username appears in the SET list, even if the value
 * did not change; old and new are then equal and the statements rewrite the same value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

using DBSchemaUpdater.Utils;

using Interfaces;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._27001_29000
{
    /// <inheritdoc />
    public class Update27048 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <inheritdoc />
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin) MemberwiseClone();
        }

        /// <inheritdoc />
        public override int SchemaVersion => 27048;
        /// <inheritdoc />
        public override string Description => "CREATE TRIGGER [dbo].[OnUsernameChangedTrigger]";

        private static readonly string CreateTriggerSql = $@"
CREATE TRIGGER [dbo].[OnUsernameChangedTrigger]
ON [dbo].Users
AFTER UPDATE
AS BEGIN
SET NOCOUNT ON;
IF UPDATE (Username) 
	BEGIN
		declare @changedUsernames table (OldUsername nchar(50), NewUsername nchar(50))
		insert into @changedUsernames SELECT D.Username AS OldUsername, I.Username AS NewUsername FROM Inserted I INNER JOIN Deleted D ON I.IDInstallation = D.IDInstallation AND I.ID = D.ID
        {string.Join(Environment.NewLine, new List<(string Table, string Column)>
                                                  {
                                                      ("Systems", "CreationInfo_Username"),
                                                      ("Systems", "UpdatingInfo_Username"),
                                                      ("Systems", "ImportingInfo_Username"),
                                                      ("Systems", "ExportingInfo_CMX_Username"),
                                                      ("BackupsInfo", "Username"),
                                                      ("AuditOperations", "Username"),
                                                      ("Bootloaders", "CreationInfo_Username"),
                                                      ("Downloaders", "CreationInfo_Username"),
                                                      ("ElectronicProducts", "CreationInfo_Username"),
                                                      ("Firmwares", "CreationInfo_Username"),
                                                      ("RebuildBackupList", "RebuildStartedBy")
                                                  }.Select(u => $@"UPDATE T SET {u.Column} = CH.NewUsername FROM dbo.{u.Table} AS T INNER JOIN @changedUsernames AS CH ON T.{u.Column} = CH.OldUsername"))}
	END
END";

        /// <inheritdoc />
        public override bool ApplyUpdate(object connection)
        {
            return DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, CreateTriggerSql).Result;
        }


        /// <inheritdoc />
        public override System.Guid ID { get; } = DBSchemaUpdater.Utils.Misc.GuidUtils.Create(DBSchemaUpdater.Utils.Misc.GuidUtils.DnsNamespace, typeof(Update27048).ToString());
        /// <inheritdoc />
        public override System.DateTime ReleaseDateTime { get; } = new System.DateTime(2018, 4, 20, 0, 0, 0, System.DateTimeKind.Unspecified);
	}
}
