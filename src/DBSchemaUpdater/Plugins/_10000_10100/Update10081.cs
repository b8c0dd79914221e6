/*
 * Schema update that alters [systems].[SetSystemImportingInfo] so that its UPDATE of the
 * ImportingInfo columns in dbo.Systems reports affected rows. The updater reads the identifying
 * properties, then calls ApplyUpdate with a connection object. ApplyUpdate checks the connection,
 * runs the ALTER, waits for it, and maps a not-ready connection, a failed command or any exception
 * to false.
 */
using System;
using System.Runtime.CompilerServices;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10000_10100
{
    public class Update10081 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        #region Attributes

        private Guid _Guid;
        public override Guid ID
        {
            // Lazily built from the runtime type's full name; a default Guid in _Guid triggers the
            // computation on the first read only.
            get { return _Guid == default(Guid) ? _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString()) : _Guid; }
        }

        public override string Description
        {
            get { return "Edit Stored Procedure [systems].[SetSystemImportingInfo] to return the number of rows affected"; }
        }

        public override int SchemaVersion
        {
            get { return 10081; }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get { return  _ReleaseDateTime == default(DateTime) ? _ReleaseDateTime = new DateTime(2015, 7, 17) : _ReleaseDateTime; }
        }
        #endregion

        /// <summary>
        /// With new instead of override, this Clone is reached only through this type.
        /// MemberwiseClone copies _Guid and _ReleaseDateTime as they stand.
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

                // With NOCOUNT OFF the caller receives the UPDATE's row count. @DateTime is
                // required because it has no default. @Username is char(50), so shorter names are
                // stored padded with spaces.
                var _Cmd =
                       "ALTER PROCEDURE [systems].[SetSystemImportingInfo] \r\n" +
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
                       "      ImportingInfo_ProgramType = @ProgramType,\r\n" +
                       "      ImportingInfo_Username = @Username,\r\n" +
                       "      ImportingInfo_DateTime = @DateTime\r\n" +
                       "      WHERE (IDInstallation = @IDInstallation) AND (ID = @ID)\r\n" +
                       "END;";

                var task = DatabaseUtils.ExecuteNonQuery(connection, _Cmd);
                // Blocking wait; a faulted task throws here, and the catch below returns false.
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
        /// Forwarding means Applied set through the interface is the same flag the base class
        /// holds.
        /// </summary>
        bool Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.Applied { get { return base.Applied; } set { base.Applied = value; } }
        DateTime Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.AppliedDateTime { get { return base.AppliedDateTime; } set { base.AppliedDateTime = value; } }
        #endregion
    }
}
