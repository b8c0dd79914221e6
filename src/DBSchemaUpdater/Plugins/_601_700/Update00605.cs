/*
 * Drops the stored procedure [users].[SetUIThemeNameByID] as schema step 605. Apart from its fixed
 * metadata, the class does one thing: ApplyUpdate confirms the connection can run a command,
 * executes the DROP PROCEDURE and waits for it. It reports success only through the returned bool;
 * a missing procedure or any other failure gives false.
 */
using System;
using System.Threading.Tasks;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._601_700
{
    public class Update00605 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Holds the cached ID, which stays at its default value until the ID getter first runs.
        /// </summary>
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                // Created from this class's full type name, then reused for the rest of the
                // instance's life.
                if(_Guid == default(Guid))
                {
                    //A prebuilded GUID is used to prevent that if a update is, because some reason, released two timer the end user system 
                    //recieve two ID id DBs.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get { return "DROP PROCEDURE [users].[SetUIThemeNameByID]"; }
        }

        public override int SchemaVersion
        {
            get { return 605; }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                // Assigned on first access and kept for later reads.
                if(_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2015, 2, 3);
                }
                return _ReleaseDateTime;
            }
        }

        /// <summary>
        /// A shallow copy cast to the interface. The base Clone is hidden, not overridden.
        /// </summary>
        public new IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // A connection that is not ready ends the step with false before any SQL is sent.
                if(DatabaseUtils.IsConnectionReadyForExecuteACommand(connection) == false)
                {
                    return false;
                }

                // With no arguments and no braces in the text, string.Format returns the literal
                // unchanged.
                string commandSql = string.Format(@"DROP PROCEDURE [users].[SetUIThemeNameByID];");

                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, commandSql);
                // Wait rethrows a faulted task's exception, and the catch below turns it into
                // false.
                task.Wait();

                return task.Result;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Pass-through implementations that keep the interface and base views of the applied state
        /// in one place.
        /// </summary>
        bool IDatabaseUpdatePlugin.Applied { get => base.Applied; set => base.Applied = value; }
        DateTime IDatabaseUpdatePlugin.AppliedDateTime { get => base.AppliedDateTime; set => base.AppliedDateTime = value; }
    }
}
