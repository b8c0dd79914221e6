/*
 * Removes the stored procedure [adminTool].[SetUIDefaultTheme] as schema step 602. The metadata
 * properties identify the step, and ApplyUpdate runs a single DROP PROCEDURE on the given
 * connection. Failure to run, for example when the procedure does not exist, comes back as false
 * rather than as an exception.
 */
using System;
using System.Threading.Tasks;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._601_700
{
    public class Update00602 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Stays at its default value until the ID getter fills it.
        /// </summary>
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                // The Guid is built from GetType().ToString(), so renaming or moving the class
                // changes the input to GuidUtils.Create.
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
            get { return "DROP PROCEDURE [adminTool].[SetUIDefaultTheme]"; }
        }

        public override int SchemaVersion
        {
            get { return 602; }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                // The release date is set on first read and kept for later reads on the same
                // instance.
                if(_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2015, 2, 3);
                }
                return _ReleaseDateTime;
            }
        }

        /// <summary>
        /// Returns a shallow copy typed as the interface. This method hides the base Clone and does
        /// not override it.
        /// </summary>
        public new IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if(DatabaseUtils.IsConnectionReadyForExecuteACommand(connection) == false)
                {
                    return false;
                }

                // The text has no format placeholders, so string.Format returns it unchanged.
                string commandSql = string.Format(@"DROP PROCEDURE [adminTool].[SetUIDefaultTheme];");

                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, commandSql);
                // Waits for the command synchronously. If the task faults, the exception is caught
                // below and the method returns false.
                task.Wait();

                return task.Result;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Both properties forward to the base class, so the interface view and the base view hold
        /// the same values.
        /// </summary>
        bool IDatabaseUpdatePlugin.Applied { get => base.Applied; set => base.Applied = value; }
        DateTime IDatabaseUpdatePlugin.AppliedDateTime { get => base.AppliedDateTime; set => base.AppliedDateTime = value; }
    }
}
