/*
 * Creates customTasks.CheckIfExistsCustomTasksByAACode, a stored procedure that reports whether
 * dbo.CustomTasks holds any row for a given company code and task type. It answers with a one-row,
 * one-column result set of 1 or 0. ApplyUpdate sends the CREATE batch over the supplied
 * connection, blocks for the result and turns any failure into false.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
namespace DBSchemaUpdater.Plugins._15100_15199
{
    public class Update15148 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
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
                // then kept in _Guid.
                if (_Guid == default(Guid)) _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                return _Guid;
            }
        }

        public override string Description
        { get { return ("CREATE PROCEDURE [customTasks].[CheckIfExistsCustomTasksByAACode]"); } }

        public override int SchemaVersion
        { get { return 15148; } }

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
        /// Shallow copy through MemberwiseClone, carrying the cached ID and release date.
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

                // Both parameters are TinyInt, so only 0 through 255 can be passed. EXISTS stops
                // at the first match, and TOP 1 1 selects a constant instead of row data. Two rows
                // with TaskType 3 and AACompanyCode 1 still give a single 1. If either parameter
                // is NULL, the equality is never true and the result is 0. CREATE fails if the
                // procedure already exists.
                Query = "CREATE PROCEDURE [customTasks].[CheckIfExistsCustomTasksByAACode]\r\n" +
                        "    @AACompanyCode TinyInt,\r\n" +
                        "    @TaskType TinyInt\r\n" +
                        "AS\r\n" +
                        "BEGIN\r\n" +
                        "   SET NOCOUNT OFF;\r\n" +
                        "   IF EXISTS(SELECT TOP 1 1 from dbo.CustomTasks where \r\n" +
                        "          TaskType = @TaskType AND AACompanyCode = @AACompanyCode)   \r\n" +
                        "      SELECT 1\r\n" +
                        "   ELSE\r\n" +
                        "      SELECT 0\r\n" +
                        "   \r\n" +
                        "END;";

                Task<bool> Result = DatabaseUtils.ExecuteNonQuery(connection, Query);
                // Blocks until execution completes. An exception from a faulted task is caught and
                // reported as false.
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
