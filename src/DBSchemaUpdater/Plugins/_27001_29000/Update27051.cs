/*
 * Creates [gdpr].[StopProcessingUser], which switches a user's StopProcessing flag. It swaps the
 * username between its real and anonymized forms, using the OldUsername column added by
 * Update27050.
 */
using System;
using System.Data.SqlClient;

using DBSchemaUpdater.Utils;

using Interfaces;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._27001_29000
{
    /// <inheritdoc />
    public class Update27051 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <inheritdoc />
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin) MemberwiseClone();
        }

        /// <inheritdoc />
        public override int SchemaVersion => 27051;
        /// <inheritdoc />
        public override string Description => "CREATE PROCEDURE [gdpr].[StopProcessingUser]";

        private const string CreateProcedureSql = @"
CREATE PROCEDURE [gdpr].[StopProcessingUser]
@Username nchar(50),
@Stop bit = 1
AS
BEGIN
	
    IF EXISTS (SELECT * FROM dbo.Users WHERE Username = @Username)
    BEGIN
        UPDATE dbo.Users 
		SET Username = IIF(@Stop = 1, [gdpr].[GenerateAnonymizedUsername](Username), OldUsername),
			OldUsername = IIF(@Stop = 1, Username, null),
			StopProcessing = @Stop
		WHERE Username = @Username AND ((StopProcessing = 0 AND @Stop = 1 ) OR (StopProcessing = 1 AND @Stop = 0 ))
    END
    ELSE
        THROW 50000, 'Incorrect username', 1;
END;";

        /// <inheritdoc />
        public override bool ApplyUpdate(object connection)
        {
            return DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, CreateProcedureSql).Result;
        }

        /// <inheritdoc />
        public override System.Guid ID { get; } = DBSchemaUpdater.Utils.Misc.GuidUtils.Create(DBSchemaUpdater.Utils.Misc.GuidUtils.DnsNamespace, typeof(Update27051).ToString());
        /// <inheritdoc />
        public override System.DateTime ReleaseDateTime { get; } = new System.DateTime(2018, 4, 20, 0, 0, 0, System.DateTimeKind.Unspecified);
    }
}
