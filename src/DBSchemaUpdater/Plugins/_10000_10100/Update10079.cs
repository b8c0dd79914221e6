/*
 * Schema update that rewrites the stored procedure [systems].[SetSystemCreationInfo] so that its
 * UPDATE of dbo.Systems reports how many rows it touched. The updater reads ID, SchemaVersion and
 * ReleaseDateTime from an instance and then calls ApplyUpdate with a connection object.
 * ApplyUpdate returns false when the connection is not ready, when the command reports failure, or
 * when anything throws.
 */
using System;
using System.Runtime.CompilerServices;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10000_10100
{
    public class Update10079 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        #region Attributes

        private Guid _Guid;
        public override Guid ID
        {
            // Computed on first read from the runtime type's full name and cached in _Guid. The
            // empty Guid serves as the not-yet-computed marker.
            get { return _Guid == default(Guid) ? _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString()) : _Guid; }
        }

        public override string Description
        {
            get { return "Edit Stored Procedure [systems].[SetSystemCreationInfo] to return the number of rows affected"; }
        }

        public override int SchemaVersion
        {
            get { return 10079; }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get { return  _ReleaseDateTime == default(DateTime) ? _ReleaseDateTime = new DateTime(2015, 7, 17) : _ReleaseDateTime; }
        }
        #endregion

        /// <summary>
        /// Hides the base Clone rather than overriding it, so only calls made through this type
        /// reach it. MemberwiseClone also copies the cached ID and release fields.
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

                // SET NOCOUNT OFF lets the row count flow back to the caller. @DateTime has no
                // default, so every EXEC must pass it. ALTER fails unless the procedure already
                // exists.
                var _Cmd =
                       "ALTER PROCEDURE [systems].[SetSystemCreationInfo] \r\n" +
                       "   @IdInstallation int = 0,\r\n" +
                       "   @ID int = 0,\r\n" +
                       "   @ProgramType tinyint = 0,\r\n" +
                       "   @Username char(50) = '',\r\n" +
                       "   @DateTime datetime2\r\n" +
                       "AS\r\n" +
                       "BEGIN\r\n" +
                       "   SET NOCOUNT OFF;\r\n" +
                       "\r\n" +
                       "   UPDATE dbo.Systems SET \r\n" +
                       "      CreationInfo_ProgramType = @ProgramType,\r\n" +
                       "      CreationInfo_Username = @Username,\r\n" +
                       "      CreationInfo_DateTime = @DateTime\r\n" +
                       "      WHERE (IDInstallation = @IDInstallation) AND (ID = @ID)\r\n" +
                       "END;";

                var task = DatabaseUtils.ExecuteNonQuery(connection, _Cmd);
                // Blocks until the command finishes; a faulted task throws here and the catch
                // turns that into false.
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
        /// Both explicit interface members forward to the base, so the interface view and the base
        /// class share one Applied flag and timestamp.
        /// </summary>
        bool Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.Applied { get { return base.Applied; } set { base.Applied = value; } }
        DateTime Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.AppliedDateTime { get { return base.AppliedDateTime; } set { base.AppliedDateTime = value; } }
        #endregion
    }
}
