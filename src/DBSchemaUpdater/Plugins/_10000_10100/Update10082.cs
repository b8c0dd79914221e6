/*
 * Schema update that alters [systems].[SetSystemInUse], which marks a row of dbo.Systems as in
 * use, so that it returns the number of rows changed. ApplyUpdate first checks that the connection
 * can run a command, then executes the ALTER and waits for it. It returns the command's result, or
 * false on any exception.
 */
using System;
using System.Runtime.CompilerServices;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10000_10100
{
    public class Update10082 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        #region Attributes

        private Guid _Guid;
        public override Guid ID
        {
            // Cached after the first read; the value comes from the runtime type's full name, and
            // the empty Guid acts as the unset marker.
            get { return _Guid == default(Guid) ? _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString()) : _Guid; }
        }

        public override string Description
        {
            get { return "Edit Stored Procedure [systems].[SetSystemInUse] to return the number of rows affected"; }
        }

        public override int SchemaVersion
        {
            get { return 10082; }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get { return  _ReleaseDateTime == default(DateTime) ? _ReleaseDateTime = new DateTime(2015, 7, 17) : _ReleaseDateTime; }
        }
        #endregion

        /// <summary>
        /// Hides the base Clone; the shallow copy shares nothing mutable here beyond the two cached
        /// value fields.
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

                // InUse is always set to 1, whatever the arguments. @DateTime defaults to null, so
                // an EXEC without it clears InUseSince. The WHERE uses @IDSystem rather than @ID,
                // so a count of 0 tells the caller that no row matched that installation and
                // system pair.
                var _Cmd =
                       "ALTER PROCEDURE [systems].[SetSystemInUse] \r\n" +
                       "   @IdInstallation int = 0,\r\n" +
                       "   @IDSystem int = 0,\r\n" +
                       "    @IDUser int = 0,\r\n" +
                       "    @DateTime smalldatetime = null,\r\n" +
                       "    @IDUserInstallation int = 0\r\n" +
                       "AS\r\n" +
                       "BEGIN\r\n" +
                       "   SET NOCOUNT OFF;\r\n" +
                       "   UPDATE dbo.Systems SET \r\n" +
                       "      InUse = 1,\r\n" +
                       "        InUseBy = @IDUser, \r\n" +
                       "        InUseSince = @DateTime,\r\n" +
                       "        InUseByInstallation = @IDUserInstallation\r\n" +
                       "      WHERE (IDInstallation = @IDInstallation) AND (ID = @IDSystem)\r\n" +
                       "END;";

                var task = DatabaseUtils.ExecuteNonQuery(connection, _Cmd);
                // Waits for the command; if the task faults, the exception thrown here is turned
                // into false.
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
        /// The explicit members read and write the base properties, so both views agree.
        /// </summary>
        bool Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.Applied { get { return base.Applied; } set { base.Applied = value; } }
        DateTime Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.AppliedDateTime { get { return base.AppliedDateTime; } set { base.AppliedDateTime = value; } }
        #endregion
    }
}
