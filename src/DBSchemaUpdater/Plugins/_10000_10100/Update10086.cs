/*
 * Schema update that alters [systems].[UpdateExportingVersion], which writes the ExportingInfo_CMX
 * username, version and time of one dbo.Systems row, so that it returns the number of rows
 * affected. ApplyUpdate checks the connection, runs the ALTER, waits, and returns the result, or
 * false on any exception.
 */
using System;
using System.Runtime.CompilerServices;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10000_10100
{
    public class Update10086 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        #region Attributes

        private Guid _Guid;
        public override Guid ID
        {
            // Computed from the runtime type's full name on the first read and then reused from
            // _Guid.
            get { return _Guid == default(Guid) ? _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString()) : _Guid; }
        }

        public override string Description
        {
            get { return "Edit Stored Procedure [systems].[SetSystemLockings] to return the number of rows affected"; }
        }

        public override int SchemaVersion
        {
            get { return 10086; }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get { return  _ReleaseDateTime == default(DateTime) ? _ReleaseDateTime = new DateTime(2015, 7, 17) : _ReleaseDateTime; }
        }
        #endregion

        /// <summary>
        /// Hides the base Clone; the copy carries the cached ID and release time.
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

                // @ID is declared before @IDInstallation, the reverse of the sibling procedures,
                // so positional callers must pass the system ID first. The username and datetime
                // have no defaults and must be supplied. An omitted version writes 0.
                var _Cmd =
                       "ALTER PROCEDURE [systems].[UpdateExportingVersion]\r\n" +
                       "@ID int = 0,\r\n" +
                       "@IDInstallation int = 0,\r\n" +
                       "@ExportingInfo_CMX_Username char(50),\r\n" +
                       "@ExportingInfo_CMX_Version int = 0,\r\n" +
                       "@ExportingInfo_CMX_DateTime SmallDateTime\r\n" +
                       "AS\r\n" +
                       "BEGIN\r\n" +
                       "   SET NOCOUNT OFF;\r\n" +
                       "   UPDATE Systems SET ExportingInfo_CMX_Username = @ExportingInfo_CMX_Username, ExportingInfo_CMX_Version = @ExportingInfo_CMX_Version, \r\n" +
                       "    ExportingInfo_CMX_DateTime = @ExportingInfo_CMX_DateTime WHERE ID = @ID AND IDInstallation = @IDInstallation;\r\n" +
                       "END;";

                var task = DatabaseUtils.ExecuteNonQuery(connection, _Cmd);
                // Synchronous wait; a faulted task throws here and becomes false.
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
        /// Forwarding keeps interface and base state identical.
        /// </summary>
        bool Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.Applied { get { return base.Applied; } set { base.Applied = value; } }
        DateTime Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.AppliedDateTime { get { return base.AppliedDateTime; } set { base.AppliedDateTime = value; } }
        #endregion
    }
}
