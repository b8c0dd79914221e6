/*
 * Step 518 adds a NOT NULL tinyint Lockings column with a default of 16 to the AAKeys table, whose
 * name comes from DatabaseUtils.GetDBTableName. ApplyUpdate checks the connection, runs the ALTER
 * TABLE, waits and returns success as a bool.
 */
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;


namespace DBSchemaUpdater.Plugins._401_500
{
    public class Update00518 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
            get { return "alter aakeys table to add lockings"; }
        }

        public override int SchemaVersion
        {
            get { return 518; }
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

                // Because the column is NOT NULL with a default, SQL Server fills every existing
                // row with 16. Later inserts get 16 only when they omit the column, and an
                // explicit NULL is rejected. Steps 519 and 520 rely on this column.
                string sqlExecuteCommand =
                    string.Format("ALTER TABLE {0} ADD Lockings tinyint NOT NULL DEFAULT 16;", DatabaseUtils.GetDBTableName("AAKeys"));
                System.Threading.Tasks.Task<bool> resultTask = DatabaseUtils.ExecuteNonQuery(connection, sqlExecuteCommand);
                resultTask.Wait();
                return resultTask.Result;
            }
            catch
            {
                // Running the step a second time ends as false either way, because the column
                // would already exist.
                return false;
            }
        }

        #endregion Methods
    }
}
