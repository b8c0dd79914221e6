/*
 * Creates customTasks.CreateRebuildBackupsListCustomTask, a stored procedure that inserts one row
 * into CustomTasks from a company code, a task type and an optional binary payload. ApplyUpdate
 * checks the connection, sends the CREATE batch and waits for it, returning false on any failure.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
namespace DBSchemaUpdater.Plugins._15100_15199
{
    public class Update15149 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        #region Attributes

        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        #endregion

        #region Properties

        public override Guid ID
        {
            get
            {
                // Computed on first read from the full class name through GuidUtils.Create and
                // cached afterwards.
                if (_Guid == default(Guid)) _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                return _Guid;
            }
        }

        public override string Description
        { get { return ("CREATE PROCEDURE [customTasks].[CreateRebuildBackupsListCustomTask]"); } }

        public override int SchemaVersion
        { get { return 15149; } }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime)) _ReleaseDateTime = new DateTime(2016, 11, 11);
                return _ReleaseDateTime;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Shallow copy, so cached values and base-class state are shared as copied values.
        /// </summary>
        public Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
        { return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)base.MemberwiseClone(); }

        bool Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.Applied
        {
            get { return (base.Applied); }
            set { base.Applied = value; }
        }
        DateTime Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.AppliedDateTime
        {
            get { return (base.AppliedDateTime); }
            set { base.AppliedDateTime = value; }
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return (false);
                }

                string Query;

                // TaskData defaults to NULL, so a call with only the two TinyInt values inserts a
                // row with NULL TaskData. That succeeds only if the column accepts NULL. Each call
                // inserts, so two calls with the same code and type add two rows unless a table
                // constraint rejects the second. The existence check from update 15148 tests the
                // same two columns. CREATE fails if the procedure already exists.
                Query = "CREATE PROCEDURE [customTasks].[CreateRebuildBackupsListCustomTask]\r\n" +
                        "    @AACompanyCode TinyInt,\r\n" +
                        "    @TaskType TinyInt,\r\n" +
                        "    @TaskData varBinary(max) = null\r\n" +
                        "AS\r\n" +
                        "BEGIN\r\n" +
                        "   SET NOCOUNT OFF;\r\n" +
                        "    INSERT INTO CustomTasks (AACompanyCode, TaskType, TaskData)\r\n" +
                        "                                    VALUES (@AACompanyCode, @TaskType, @TaskData)\r\n" +
                        "END;";


                Task<bool> Result = DatabaseUtils.ExecuteNonQuery(connection, Query);
                // Blocks for the outcome. A faulted task throws here and is turned into false
                // below.
                Result.Wait();
                return (Result.Result);
            }
            catch
            {
                return (false);
            }
        }

        #endregion
    }
}
