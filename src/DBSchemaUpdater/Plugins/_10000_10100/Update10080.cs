/*
 * Schema update that rewrites [systems].[SetSystemExportingInfo] so the rows affected by its
 * dbo.Systems UPDATE are reported back to the caller. The updater identifies the step by ID and
 * SchemaVersion and runs it by calling ApplyUpdate with a connection. ApplyUpdate gives false for
 * a connection that is not ready, for a command that reports failure, or for any exception.
 */
using System;
using System.Runtime.CompilerServices;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10000_10100
{
    public class Update10080 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        #region Attributes

        private Guid _Guid;
        public override Guid ID
        {
            // Derived once from the runtime type's full name and then kept in _Guid; an empty Guid
            // means it has not been computed yet.
            get { return _Guid == default(Guid) ? _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString()) : _Guid; }
        }

        public override string Description
        {
            get { return "Edit Stored Procedure [systems].[SetSystemExportingInfo] to return the number of rows affected"; }
        }

        public override int SchemaVersion
        {
            get { return 10080; }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get { return  _ReleaseDateTime == default(DateTime) ? _ReleaseDateTime = new DateTime(2015, 7, 17) : _ReleaseDateTime; }
        }
        #endregion

        /// <summary>
        /// Declared with new, so a call through a base-typed reference runs the base Clone instead.
        /// The shallow copy carries the cached fields.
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

                // Neither @CMX_DateTime nor @CMX_Version has a default, so callers must supply
                // both. Rows are matched on both installation and system ID, so the reported count
                // is 0 when no such pair exists.
                var _Cmd =
                       "ALTER PROCEDURE [systems].[SetSystemExportingInfo] \r\n" +
                       "   @IdInstallation int = 0,\r\n" +
                       "   @ID int = 0,\r\n" +
                       "   @CMX_Username char(50) = '',\r\n" +
                       "   @CMX_DateTime datetime2,\r\n" +
                       "    @CMX_Version int\r\n" +
                       "AS\r\n" +
                       "BEGIN\r\n" +
                       "   SET NOCOUNT OFF;\r\n" +
                       "   UPDATE dbo.Systems SET \r\n" +
                       "      ExportingInfo_CMX_Username = @CMX_Username,\r\n" +
                       "      ExportingInfo_CMX_DateTime = @CMX_DateTime,\r\n" +
                       "        ExportingInfo_CMX_Version = @CMX_Version\r\n" +
                       "      WHERE (IDInstallation = @IDInstallation) AND (ID = @ID)\r\n" +
                       "END;";

                var task = DatabaseUtils.ExecuteNonQuery(connection, _Cmd);
                // Waiting synchronously makes ApplyUpdate report the real outcome; an error inside
                // the task is rethrown here and becomes false.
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
        /// Forwarding keeps the interface properties and the base properties on the same stored
        /// values.
        /// </summary>
        bool Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.Applied { get { return base.Applied; } set { base.Applied = value; } }
        DateTime Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.AppliedDateTime { get { return base.AppliedDateTime; } set { base.AppliedDateTime = value; } }
        #endregion
    }
}
