/*
 * Creates the scalar function [gdpr].[GenerateAnonymizedUsername], which maps an existing username
 * to a placeholder built from that user's installation and ID. The triggers and procedures created
 * by Update27049 and Update27051 call it.
 */
using System;
using System.Data.SqlClient;
using System.Linq;

using DBSchemaUpdater.Utils;

using Interfaces;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._27001_29000
{
    /// <inheritdoc />
    public class Update27047 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <inheritdoc />
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin) MemberwiseClone();
        }

        /// <inheritdoc />
        public override int SchemaVersion => 27047;
        /// <inheritdoc />
        public override string Description => "CREATE FUNCTION [gdpr].[GenerateAnonymizedUsername]";

        /// <summary>
        /// The result has the form N/A_&lt;IDInstallation&gt;_&lt;ID&gt;, so installation 3 and ID
        /// 42 give 'N/A_3_42', and an unknown username returns null. If several rows share the
        /// username, the variables take their values from one of them. This is CREATE, not ALTER,
        /// so it fails when the function already exists.
        /// </summary>
        private const string CreateFunctionSql = @"
CREATE FUNCTION [gdpr].[GenerateAnonymizedUsername] (@UserName nchar(50))
RETURNS nchar(50)
WITH EXECUTE AS CALLER
AS
BEGIN
    DECLARE @ID int;
	DECLARE @IDInstallation int;

	SELECT @ID = ID, @IDInstallation = IDInstallation from dbo.Users where Username = @UserName

	IF @ID is null
		return null

	DECLARE @NewUserName nchar(50) = CONCAT ('N/A_', @IDInstallation, '_', @ID)

	return @NewUserName
END";

        /// <inheritdoc />
        public override bool ApplyUpdate(object connection)
        {
            return DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, CreateFunctionSql).Result;
        }

        /// <inheritdoc />
        public override System.Guid ID { get; } = DBSchemaUpdater.Utils.Misc.GuidUtils.Create(DBSchemaUpdater.Utils.Misc.GuidUtils.DnsNamespace, typeof(Update27047).ToString());
        /// <inheritdoc />
        public override System.DateTime ReleaseDateTime { get; } = new System.DateTime(2018, 4, 20, 0, 0, 0, System.DateTimeKind.Unspecified);
	}
}
