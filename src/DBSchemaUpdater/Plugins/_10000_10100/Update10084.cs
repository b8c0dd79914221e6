/*
 * Schema update that alters [systems].[SetSystemUpdatingInfo] so that its UPDATE of the
 * UpdatingInfo columns in dbo.Systems reports affected rows. After reading ID and SchemaVersion,
 * the updater calls ApplyUpdate with a connection. ApplyUpdate validates the connection, executes
 * the ALTER synchronously, and returns its result or false on any exception.
 */
using System;
using System.Runtime.CompilerServices;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10000_10100
{
    public class Update10084 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        #region Attributes

        private Guid _Guid;
        public override Guid ID
        {
            // Computed once from the runtime type's full name; an empty _Guid means not yet
            // computed.
            get { return _Guid == default(Guid) ? _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString()) : _Guid; }
        }

        public override string Description
        {
            get { return "Edit Stored Procedure [systems].[SetSystemUpdatingInfo] to return the number of rows affected"; }
        }

        public override int SchemaVersion
        {
            get { return 10084; }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            // Same lazy pattern as ID: default(DateTime) marks the unset field, and the first read
            // fills it.
            get { return  _ReleaseDateTime == default(DateTime) ? _ReleaseDateTime = new DateTime(2015, 7, 17) : _ReleaseDateTime; }
        }
        #endregion

        /// <summary>
        /// new hides the base Clone; MemberwiseClone copies the cached values.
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

                // @DateTime is the only parameter without a default, so it must be passed. An
                // omitted @Version writes 0, and an omitted @ProgramType writes 0.
                var _Cmd =
                       "ALTER PROCEDURE [systems].[SetSystemUpdatingInfo] \r\n" +
                       "   @IdInstallation int = 0,\r\n" +
                       "   @ID int = 0,\r\n" +
                       "   @ProgramType tinyint = 0,\r\n" +
                       "   @Username char(50) = '',\r\n" +
                       "   @DateTime datetime2,\r\n" +
                       "   @Version int = 0\r\n" +
                       "AS\r\n" +
                       "BEGIN\r\n" +
                       "   SET NOCOUNT OFF;\r\n" +
                       "\r\n" +
                       "   UPDATE dbo.Systems SET \r\n" +
                       "      UpdatingInfo_ProgramType = @ProgramType,\r\n" +
                       "      UpdatingInfo_Username = @Username,\r\n" +
                       "      UpdatingInfo_DateTime = @DateTime,\r\n" +
                       "      UpdatingInfo_Version = @Version\r\n" +
                       "      WHERE (IDInstallation = @IDInstallation) AND (ID = @ID)\r\n" +
                       "END;";

                var task = DatabaseUtils.ExecuteNonQuery(connection, _Cmd);
                // Waits so the boolean reflects completion; a faulted task throws into the catch.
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
        /// Forwarding keeps one copy of the applied state, held by the base.
        /// </summary>
        bool Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.Applied { get { return base.Applied; } set { base.Applied = value; } }
        DateTime Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.AppliedDateTime { get { return base.AppliedDateTime; } set { base.AppliedDateTime = value; } }
        #endregion
    }
}
