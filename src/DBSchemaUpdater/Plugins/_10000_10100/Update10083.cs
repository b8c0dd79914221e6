/*
 * Schema update that alters [systems].[SetSystemLockings], which writes the Lockings column of one
 * system row, so that the procedure reports affected rows. ApplyUpdate checks the connection, runs
 * the ALTER and waits on the task. A not-ready connection, a failed command or any exception
 * returns false.
 */
using System;
using System.Runtime.CompilerServices;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10000_10100
{
    public class Update10083 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        #region Attributes

        private Guid _Guid;
        public override Guid ID
        {
            // First read computes the value from the runtime type's full name and stores it; later
            // reads return _Guid directly.
            get { return _Guid == default(Guid) ? _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString()) : _Guid; }
        }

        public override string Description
        {
            get { return "Edit Stored Procedure [systems].[SetSystemLockings] to return the number of rows affected"; }
        }

        public override int SchemaVersion
        {
            get { return 10083; }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get { return  _ReleaseDateTime == default(DateTime) ? _ReleaseDateTime = new DateTime(2015, 7, 17) : _ReleaseDateTime; }
        }
        #endregion

        /// <summary>
        /// Not an override, so base-typed callers get the base Clone. Cached fields are copied
        /// along with the object.
        /// </summary>
        public new Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
        {
            return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

                // All three parameters default to 0, so an EXEC with no arguments sets Lockings to
                // 0 on the row whose installation and system ID are both 0, if one exists.
                var _Cmd =
                       "ALTER PROCEDURE [systems].[SetSystemLockings]\r\n" +
                       "   @IDInstallation int = 0,\r\n" +
                       "   @ID int = 0,\r\n" +
                       "   @Lockings int = 0   \r\n" +
                       "AS\r\n" +
                       "BEGIN\r\n" +
                       "   SET NOCOUNT OFF;\r\n" +
                       "   UPDATE Systems SET\r\n" +
                       "   Lockings = @Lockings\r\n" +
                       "   WHERE (IDInstallation = @IDInstallation AND ID = @ID) \r\n" +
                       "END;";

                var task = DatabaseUtils.ExecuteNonQuery(connection, _Cmd);
                // Blocks for the result; an exception from the task is caught below and becomes
                // false.
                task.Wait();
                return task.Result;
            }
            catch
            {
                return false;
            }
        }


        #region IDatabaseUpdatePlugin
        /// <summary>
        /// Interface members delegate to the base storage.
        /// </summary>
        bool Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.Applied { get { return base.Applied; } set { base.Applied = value; } }
        DateTime Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.AppliedDateTime { get { return base.AppliedDateTime; } set { base.AppliedDateTime = value; } }
        #endregion
    }
}
