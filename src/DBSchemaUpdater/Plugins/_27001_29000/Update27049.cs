/*
 * Creates an AFTER UPDATE trigger on dbo.Users that handles each row whose Deleted flag goes from
 * 0 to 1. For those rows it empties the name fields, sets ContactInformation to null and replaces
 * the username with the value from [gdpr].[GenerateAnonymizedUsername].
 */
using System;
using System.Data.SqlClient;

using DBSchemaUpdater.Utils;

using Interfaces;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._27001_29000
{
    /// <inheritdoc />
    public class Update27049 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <inheritdoc />
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin) MemberwiseClone();
        }

        /// <inheritdoc />
        public override int SchemaVersion => 27049;
        /// <inheritdoc />
        public override string Description => "CREATE TRIGGER [dbo].[OnDeleteUserTrigger]";

        /// <summary>
        /// Both UPDATE statements find rows by the old username, so the name fields must be cleared
        /// before the username is replaced; in the other order the first join would no longer
        /// match. Because the second statement changes Username, it is itself an update of
        /// dbo.Users, which the OnUsernameChangedTrigger from Update27048 handles when nested
        /// triggers are enabled.
        /// </summary>
        private const string CreateTriggerSql = @"
CREATE TRIGGER [dbo].[OnDeleteUserTrigger]
ON [dbo].Users
AFTER UPDATE
AS BEGIN
SET NOCOUNT ON;
IF UPDATE (Deleted) 
	BEGIN
		declare @deletedUsernames table (DeletedUsername nchar(50));
		insert into @deletedUsernames SELECT D.Username FROM Inserted I INNER JOIN Deleted D ON I.IDInstallation = D.IDInstallation AND I.ID = D.ID WHERE D.Deleted = 0 and I.Deleted = 1

		UPDATE U SET Titulation = '', FirstName = '', MiddleName = '', Surname = '', Suffix = '', ContactInformation = null FROM dbo.Users AS U INNER JOIN @deletedUsernames AS D ON U.Username = D.DeletedUsername
		UPDATE U SET Username = ([gdpr].[GenerateAnonymizedUsername](Username)) FROM dbo.Users AS U INNER JOIN @deletedUsernames AS D ON U.Username = D.DeletedUsername
	END
END";

        /// <inheritdoc />
        public override bool ApplyUpdate(object connection)
        {
            return DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, CreateTriggerSql).Result;
        }

        /// <inheritdoc />
        public override System.Guid ID { get; } = DBSchemaUpdater.Utils.Misc.GuidUtils.Create(DBSchemaUpdater.Utils.Misc.GuidUtils.DnsNamespace, typeof(Update27049).ToString());
        /// <inheritdoc />
        public override System.DateTime ReleaseDateTime { get; } = new System.DateTime(2018, 4, 20, 0, 0, 0, System.DateTimeKind.Unspecified);
	}
}
