/*
 * Step 517 sets the Functionality column to NULL on every row of the Configuration table, resolved
 * through DatabaseUtils.GetDBTableName. ApplyUpdate checks the connection first, runs the single
 * UPDATE synchronously and returns its outcome, turning any exception into false.
 */
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;


namespace DBSchemaUpdater.Plugins._401_500
{
    public class Update00517 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
            get { return "Remove all the functionality options from the Configuration"; }
        }

        public override int SchemaVersion
        {
            get { return 517; }
        }

        public override System.DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(System.DateTime))
                    _ReleaseDateTime = new System.DateTime(2014, 11, 26);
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

                // There is no WHERE clause, so every company's stored options are cleared. The
                // column must already exist, and step 514 adds it. Repeating the step gives the
                // same result.
                string sqlExecuteCommand =
                    string.Format("UPDATE {0} SET Functionality = NULL;", DatabaseUtils.GetDBTableName("Configuration"));
                System.Threading.Tasks.Task<bool> resultTask = DatabaseUtils.ExecuteNonQuery(connection, sqlExecuteCommand);
                resultTask.Wait();
                return resultTask.Result;
            }
            catch
            {
                // Because the exception is swallowed, a failure here is visible only as the false
                // return value.
                return false;
            }
        }

        #endregion Methods
    }
}
