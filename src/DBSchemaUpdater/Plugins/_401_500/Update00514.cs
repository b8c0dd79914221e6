/*
 * Schema step 514 adds a nullable varbinary(2000) Functionality column to the Configuration table,
 * named through DatabaseUtils.GetDBTableName. ApplyUpdate checks the connection, runs the ALTER
 * TABLE, waits for its result and returns false on any failure.
 */
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;


namespace DBSchemaUpdater.Plugins._401_500
{
    public class Update00514 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Fields

        private System.Guid _Guid;
        private System.DateTime _ReleaseDateTime;

        #endregion Fields

        #region Properties

        public override System.Guid ID
        {
            get
            {
                if (_Guid == default(System.Guid))
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                return _Guid;
            }
        }

        public override string Description
        {
            get { return "Add the Functionality field to the Configuration table"; }
        }

        public override int SchemaVersion
        {
            get { return 514; }
        }

        public override System.DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(System.DateTime))
                    _ReleaseDateTime = new System.DateTime(2014, 11, 25);
                return _ReleaseDateTime;
            }
        }

        #endregion Properties

        #region Methods

        public new IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // With no default given, existing rows get NULL in the new column, and the ALTER
                // fails if the column already exists. Steps 515 and 516 create procedures that
                // read and write this column, and step 517 clears it.
                string sqlExecuteCommand
                    = string.Format("ALTER TABLE {0} ADD Functionality varbinary(2000);",
                                    DatabaseUtils.GetDBTableName("Configuration"));
                System.Threading.Tasks.Task<bool> resultTask = DatabaseUtils.ExecuteNonQuery(connection, sqlExecuteCommand);
                // Wait blocks the calling thread until ExecuteNonQuery finishes, so the step has
                // completed or failed before ApplyUpdate returns.
                resultTask.Wait();
                return resultTask.Result;
            }
            catch
            {
                return false;
            }
        }

        #endregion Methods
    }
}
