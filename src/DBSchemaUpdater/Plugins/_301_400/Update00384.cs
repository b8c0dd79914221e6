/*
 * Creates the stored procedure [aaKeys].[GetAAKeysByType] as the schema step with SchemaVersion
 * 384. The procedure returns AAKeys rows filtered by key type and company code. ApplyUpdate runs
 * one CREATE batch and reports the outcome as a bool.
 */
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._301_400
{
    public class Update00384 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Holds the empty Guid until ID is first read.
        /// </summary>
        Guid _Guid;
        public override Guid ID
        {
            get
            {
                // Computed once from the full type name, then served from the cache.
                if (_Guid == default(Guid))
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());

                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Add Stored Procedure [aaKeys].[GetAAKeysByType] ";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 384;
            }
        }

        DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                    _ReleaseDateTime = new DateTime(2014, 10, 30);

                return _ReleaseDateTime;
            }
        }

        /// <summary>
        /// Shallow copy; cached fields are copied with the object.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }


        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // No SQL is sent on a connection that can't run a command.
                if (!(DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)))
                    return false;

                // This uses CREATE rather than ALTER, so the batch fails on a database that
                // already has the procedure. Both filters are equality tests and both parameters
                // default to 0, so a call with no arguments returns only rows whose AAKeyType and
                // AACompanyCode are both 0. The tinyint parameters accept 0 to 255, and SELECT *
                // returns whatever columns AAKeys has.
                string cmd = string.Format(
                                            "CREATE PROCEDURE [aaKeys].[GetAAKeysByType]\r\n" +
                                            " @AAKeyType tinyint = 0,\r\n" +
                                            " @AACompanyCode tinyint = 0\r\n" +
                                            "AS\r\n" +
                                            "BEGIN\r\n" +
                                            " SET NOCOUNT ON;\r\n" +
                                            " SELECT * FROM dbo.AAKeys WHERE (AAKeyType = @AAKeyType) AND (AACompanyCode = @AACompanyCode); \r\n" +
                                            "END;");

                Task<bool> executeTask = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, cmd);
                // Blocks so the step finishes before it returns.
                executeTask.Wait();
                return executeTask.Result;
            }
            catch
            {
                // Every failure, including a rejected CREATE, ends up as false.
                return false;
            }
        }
    }
}
