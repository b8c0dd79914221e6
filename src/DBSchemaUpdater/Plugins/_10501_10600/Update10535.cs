/*
 * Registers schema update 10535, which creates
 * [systemCYMENEXGenerator].[InitializeSystemCYMENEXGenerator]. That procedure inserts one row into
 * dbo.SystemCYMENEXGenerator from its six parameters. ApplyUpdate checks the connection, sends the
 * CREATE and waits for it to finish. The ID, version, description and release date let the updater
 * order the step and record it.
 */
using System;
using System.Threading.Tasks;

using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._10501_10600
{
    public class Update10535 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Fields and properties
        private Guid _Guid;
        /// <summary>
        /// Cached after the first read. The value depends only on the namespace constant and the
        /// class's full name.
        /// </summary>
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                    _Guid = DBSchemaUpdater.Utils.Misc.GuidUtils.Create(DBSchemaUpdater.Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return @"Create stored procedure [systemCYMENEXGenerator].[InitializeSystemCYMENEXGenerate]";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 10535;
            }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                    _ReleaseDateTime = new DateTime(2015, 2, 1);
                return _ReleaseDateTime;
            }
        }

        /// <summary>
        /// Shallow copy through MemberwiseClone, which keeps the cached ID and the Applied and
        /// AppliedDateTime state held by the base.
        /// </summary>
        public new IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }
        bool IDatabaseUpdatePlugin.Applied { get => base.Applied; set => base.Applied = value; }
        DateTime IDatabaseUpdatePlugin.AppliedDateTime { get => base.AppliedDateTime; set => base.AppliedDateTime = value; }
        #endregion Fields and properties

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;
                // Every parameter has a default. A call with no arguments therefore inserts ID 1,
                // company code 0, a prefix of '1' padded to 14 characters, a starting counter of
                // 1, 14 digits and a current counter of 1. CREATE fails if the procedure already
                // exists.
                string query = @"CREATE PROCEDURE [systemCYMENEXGenerator].[InitializeSystemCYMENEXGenerator]
   @ID int = 1,
   @AACompanyCode tinyint = 0,
   @Prefix char(14) = 1,
    @StartingCounter int = 1,
    @NumDigits int = 14,
    @CurrentCounter int = 1
AS
BEGIN
   SET NOCOUNT OFF;
   INSERT INTO dbo.SystemCYMENEXGenerator(ID, AACompanyCode, Prefix, StartingCounter, NumDigits, CurrentCounter) VALUES (@ID, @AACompanyCode, @Prefix, @StartingCounter, @NumDigits, @CurrentCounter)
END;";
                // Execute a command
                Task<bool> TExec = DatabaseUtils.ExecuteNonQuery(connection, query);
                // Blocks the calling thread until the command completes. If the task faults, Wait
                // throws an AggregateException, which the catch below absorbs.
                TExec.Wait();
                return TExec.Result;
            }
            catch
            {
                // Any exception yields false, so the cause is not passed on to the caller.
                return false;
            }
        }
    }
}
