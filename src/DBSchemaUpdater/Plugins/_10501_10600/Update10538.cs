/*
 * Schema step 10538 installs a parameterless procedure in the systemCYMENEXGenerator schema whose
 * body is a single unfiltered DELETE on dbo.SystemCYMENEXGenerator. The ID and release date are
 * computed lazily and cached in private fields. ApplyUpdate runs the CREATE statement once on the
 * connection it is given and turns any failure into false.
 */
namespace DBSchemaUpdater.Plugins._10501_10600
{
    using System;
    using DBSchemaUpdater.Utils.Misc;
    using DBSchemaUpdaterCommon;
    using Interfaces.Entities.AdminTool;


    /// <summary>
    /// Upgrade step 10538. It adds a procedure that empties the SystemCYMENEXGenerator table.
    /// </summary>
    public class Update10538 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid = default(Guid);

        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }

                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Create stored procedure [systemCYMENEXGenerator].[ResetSystemCYMENEXGenerate]";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 10538;
            }
        }

        /// <summary>
        /// Cache for ReleaseDateTime. default(DateTime) marks it as unset, so the constant is built
        /// only on the first read.
        /// </summary>
        private DateTime _ReleaseDateTime = default(DateTime);
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2015, 2, 1);
                }

                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            // Shallow copy: the clone carries over whatever ID and release date were already
            // cached in this instance.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // CREATE PROCEDURE raises an error if the procedure already exists, so running
                // this step again against a database that already has it does not succeed. NOCOUNT
                // OFF lets the DELETE report its affected row count to whoever executes the
                // procedure.
                string commandText = "CREATE PROCEDURE [systemCYMENEXGenerator].[ResetSystemCYMENEXGenerator]\r\n" + 
"AS\r\n" + 
"BEGIN\r\n" + 
"    SET NOCOUNT OFF;\r\n" + 
"     DELETE FROM dbo.SystemCYMENEXGenerator\r\n" + 
"END;";

                var task = DatabaseUtils.ExecuteNonQuery(connection, commandText);
                task.Wait();

                // The bool produced by the command task is passed straight through as the outcome
                // of this step.
                return task.Result;
            }
            catch
            {
                return false;
            }
        }
    }
}
