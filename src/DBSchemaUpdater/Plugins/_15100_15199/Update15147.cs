using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using System;
using System.Data.SqlClient;
using DBSchemaUpdaterCommon;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._15100_15199
{
    /// <summary>
    /// Step that adds a procedure in the customTasks schema, so step 15145 must already have run.
    /// </summary>
    public class Update15147 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Plugin's ID, it´s unique and based on this namespace: http://www.itu.int/ITU-T/asn1/uuid.html
        /// </summary>
        private Guid _Guid;
        /// <summary>
        /// The ID is cached after its first computation from the type name.
        /// </summary>
        public override Guid ID { get { if (_Guid == default(Guid)) { _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString()); }; return _Guid; } }
        /// <summary>
        /// Description of the plugin. A description about that this plugin is doing!
        /// </summary>
        public override string Description { get { return "CREATE PROCEDURE [customTasks].[DeleteCustomTaskByAACompanyCode]"; } }
        /// <summary>
        /// Every release has a release number. This property indicates the release number of the SCHEMA after applying this plugin! e.g. 14800
        /// </summary>
        public override int SchemaVersion { get { return 15147; } }

        private DateTime _ReleaseDateTime;
        /// <summary>
        /// This property represents the date of this release!
        /// </summary>
        public override DateTime ReleaseDateTime { get { if (_ReleaseDateTime == default(DateTime)) { _ReleaseDateTime = new DateTime(2016, 11, 10); }; return _ReleaseDateTime; } }
        /// <summary>
        /// Clone an instance for indepdendet use around!
        /// </summary>
        /// <returns></returns>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }
        public override bool ApplyUpdate(Object connection)
        {
            // Errors from creating the procedure come back as false, not as exceptions.
            try
            {
                // The procedure is not created when the connection cannot run a command.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;
                //---->
                String StrCommand = @"CREATE PROCEDURE [customTasks].[DeleteCustomTaskByAACompanyCode]
    @TaskType tinyint,
    @AACompanyCode tinyint
AS
BEGIN
   SET NOCOUNT OFF;   
    DELETE FROM dbo.CustomTasks WHERE TaskType = @TaskType AND AACompanyCode = @AACompanyCode
END;";

                // SET NOCOUNT OFF in the procedure lets callers read the affected row count.
                // Because of the unique index, at most one row matches a TaskType and
                // AACompanyCode pair.
                Task<bool> ExecuteTask = DatabaseUtils.ExecuteNonQuery(connection, StrCommand);
                ExecuteTask.Wait();
                return ExecuteTask.Result;
            }
            catch { return false; };
        }

    }
}
