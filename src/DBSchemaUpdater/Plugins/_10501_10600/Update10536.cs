/*
 * Registers schema update 10536, which drops the procedure
 * [systemCYMENEXGenerator].[CreateSystemCYMENEXGenerator]. It has the same shape as the other
 * plugins here: an ID derived from the class name, a fixed version and release date, and an
 * ApplyUpdate that sends a single statement and reports the outcome as a bool.
 */
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using System;
using System.Threading.Tasks;

using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10501_10600
{
    public class Update10536 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Fields and properties
        private Guid _Guid;
        /// <summary>
        /// Derived from the type name on first use and cached in _Guid. The ID therefore stays the
        /// same across instances of this class.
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
                return @"Delete stored procedure [systemCYMENEXGenerator].[CreateSystemCYMENEXGenerate]";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 10536;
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
                // DROP PROCEDURE without IF EXISTS raises an error when the procedure is absent.
                // So this step cannot succeed on a database that does not have it.
                string query = @"DROP PROCEDURE [systemCYMENEXGenerator].[CreateSystemCYMENEXGenerator]";
                // Execute a command
                Task<bool> TExec = DatabaseUtils.ExecuteNonQuery(connection, query);
                // Waits synchronously for the DROP to finish. Its bool result is then returned as
                // is.
                TExec.Wait();
                return TExec.Result;
            }
            catch
            {
                // Every exception ends here as false. This includes one thrown by the connection
                // check or wrapped by Wait.
                return false;
            }
        }
    }
}
