/*
 * Creates customTasks.GetCustomTaskByAACompanyCodeAndTaskType, which returns every column of each
 * CustomTasks row matching a company code and task type. It reads rows keyed by the same two
 * columns that the procedures from updates 15148 and 15149 test and insert. ApplyUpdate runs the
 * CREATE synchronously and reports success as a bool.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
namespace DBSchemaUpdater.Plugins._15100_15199
{
    public class Update15150 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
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
                // Derived once from GuidUtils.DnsNamespace and the namespace-qualified class name,
                // then cached in _Guid.
                if (_Guid == default(Guid)) _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                return _Guid;
            }
        }

        public override string Description
        { get { return ("CREATE PROCEDURE [customTasks].[GetCustomTaskByAACompanyCodeAndTaskType]"); } }

        public override int SchemaVersion
        { get { return 15150; } }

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
        /// Shallow copy through MemberwiseClone, including the cached ID and release date.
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

                // SET NOCOUNT ON suppresses the row-count message, unlike the OFF in the 15148 and
                // 15149 procedures. SELECT * returns all matching rows, so zero, one or several
                // rows can come back. Its columns follow the table's definition at run time.
                // CREATE fails if the procedure already exists, and that failure ends as false.
                Query = "CREATE PROCEDURE [customTasks].[GetCustomTaskByAACompanyCodeAndTaskType]   \r\n" +
                         "    @AACompanyCode TinyInt,\r\n" +
                         "    @TaskType TinyInt\r\n" +
                         "    AS\r\n" +
                         "BEGIN\r\n" +
                         "   SET NOCOUNT ON;\r\n" +
                         "    SELECT * FROM CustomTasks WHERE AACompanyCode = @AACompanyCode AND TaskType = @TaskType\r\n" +
                         "END;";


                Task<bool> Result = DatabaseUtils.ExecuteNonQuery(connection, Query);
                // Blocks until the batch has run. A faulted task throws here and reaches the
                // catch.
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
