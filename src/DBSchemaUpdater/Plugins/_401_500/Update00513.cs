/*
 * Schema step 513 overwrites the Functionality value of every row in the Installations table with
 * one fixed constant. ApplyUpdate checks the connection and builds the UPDATE with the table name
 * from DatabaseUtils.GetDBTableName. It then runs the UPDATE, blocks until it finishes and reports
 * the outcome as a bool.
 */
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;


namespace DBSchemaUpdater.Plugins._401_500
{
    public class Update00513 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
            get { return "Remove most of the Functionalities of the installation"; }
        }

        public override int SchemaVersion
        {
            get { return 513; }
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

        /// <summary>
        /// The new modifier hides the base Clone, so a call through a DatabaseUpdatePluginBase
        /// reference runs the base method instead. MemberwiseClone makes a shallow copy that keeps
        /// the cached _Guid and _ReleaseDateTime.
        /// </summary>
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

                // With no WHERE clause every row gets the same value, and running the step again
                // leaves the table in the same state.
                string sqlExecuteCommand 
                    = string.Format("UPDATE {0} Set Functionality = 0x0100001;", DatabaseUtils.GetDBTableName("Installations"));
                System.Threading.Tasks.Task<bool> resultTask = DatabaseUtils.ExecuteNonQuery(connection, sqlExecuteCommand);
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
