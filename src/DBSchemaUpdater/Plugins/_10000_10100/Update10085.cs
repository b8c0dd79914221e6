/*
 * Schema update that alters [systems].[UpdateSystemByID], the procedure that rewrites the
 * descriptive and configuration columns of one dbo.Systems row, so that it reports the rows
 * affected. The updater calls ApplyUpdate with a connection. ApplyUpdate checks that the
 * connection can execute, sends the ALTER, waits for the task, and returns its boolean, or false
 * on any exception.
 */
using System;
using System.Runtime.CompilerServices;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10000_10100
{
    public class Update10085 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        #region Attributes

        private Guid _Guid;
        public override Guid ID
        {
            // Cached on first read; derived from the runtime type's full name, with the empty Guid
            // as the unset marker.
            get { return _Guid == default(Guid) ? _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString()) : _Guid; }
        }

        public override string Description
        {
            get { return "Edit Stored Procedure [systems].[UpdateSystemByID] to return the number of rows affected"; }
        }

        public override int SchemaVersion
        {
            get { return 10085; }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            // Lazily assigned once; later reads return the stored value.
            get { return  _ReleaseDateTime == default(DateTime) ? _ReleaseDateTime = new DateTime(2015, 7, 17) : _ReleaseDateTime; }
        }
        #endregion

        /// <summary>
        /// A hiding method, not an override. Its shallow copy includes _Guid and _ReleaseDateTime.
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

                // Every column in the SET list is assigned on each call, so any parameter the
                // caller leaves out overwrites its column with the default. For example, an EXEC
                // that omits @Image sets Image to null, and one that omits
                // @MaxNumberOfCLIQGoCylinders stores 50. Parameter names and their column names
                // must stay in step when columns are added, because the SET list names each column
                // explicitly.
                var _Cmd =
                       "ALTER PROCEDURE [systems].[UpdateSystemByID] \r\n" +
                       "   @IdInstallation int = 0,\r\n" +
                       "   @ID int = 0,\r\n" +
                       "   @Project char(100) = '',\r\n" +
                       "   @Image varbinary(max) = null,\r\n" +
                       "   @Address1 char(50) = null,\r\n" +
                       "   @Address2 char(50) = null,\r\n" +
                       "   @City char(50) = null,\r\n" +
                       "   @ZipCode char(50) = null,\r\n" +
                       "   @State char(50) = null,\r\n" +
                       "   @Country char(50) = null,\r\n" +
                       "    @CaseNo char(50) = null,\r\n" +
                       "   @Notes Text = null,\r\n" +
                       "    @PrivateNotes Text = null,\r\n" +
                       "    @BrandingCode int = 0,\r\n" +
                       "    @IDCustomer int = 0,\r\n" +
                       "    @DCS_ID int = 0,\r\n" +
                       "    @DCS_DeploymentEnvironment varchar(200) = null,\r\n" +
                       "    @ActivationCodeRandomPart char(30) = null,\r\n" +
                       "    @PendingChangesToDCS Bit = 0,\r\n" +
                       "    @MaxNumberOfCLIQGoCylinders int = 50,\r\n" +
                       "    @SystemTimeZone varchar(100) = null,\r\n" +
                       "    @SystemCylinderType TinyInt = 1\r\n" +
                       "AS\r\n" +
                       "BEGIN\r\n" +
                       "   SET NOCOUNT OFF;\r\n" +
                       "   UPDATE dbo.Systems SET \r\n" +
                       "      Project = @Project, \r\n" +
                       "      Image = @Image,\r\n" +
                       "      Address1 = @Address1,\r\n" +
                       "      Address2 = @Address2,\r\n" +
                       "      City = @City,\r\n" +
                       "      ZipCode = @ZipCode,\r\n" +
                       "      State = @State,\r\n" +
                       "      Country = @Country,\r\n" +
                       "      CaseNo = @CaseNo,\r\n" +
                       "        Notes = @Notes,\r\n" +
                       "        PrivateNotes = @PrivateNotes,\r\n" +
                       "        BrandingCode = @BrandingCode,\r\n" +
                       "        IDCustomer = @IDCustomer,\r\n" +
                       "        DCS_ID = @DCS_ID,\r\n" +
                       "        DCS_DeploymentEnvironment = @DCS_DeploymentEnvironment,\r\n" +
                       "        ActivationCodeRandomPart = @ActivationCodeRandomPart,\r\n" +
                       "        PendingChangesToDCS = @PendingChangesToDCS,\r\n" +
                       "        MaxNumberOfCLIQGoCylinders = @MaxNumberOfCLIQGoCylinders,\r\n" +
                       "        SystemTimeZone = @SystemTimeZone,\r\n" +
                       "        SystemCylinderType = @SystemCylinderType\r\n" +
                       "      WHERE (IDInstallation = @IDInstallation) AND (ID = @ID)\r\n" +
                       "END;";

                // The SQL runs asynchronously; Wait blocks until it ends so the result can be
                // returned.
                var task = DatabaseUtils.ExecuteNonQuery(connection, _Cmd);
                // An exception from a faulted task is raised here and caught below, giving false.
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
        /// Both explicit members read and write the base class values.
        /// </summary>
        bool Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.Applied { get { return base.Applied; } set { base.Applied = value; } }
        DateTime Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.AppliedDateTime { get { return base.AppliedDateTime; } set { base.AppliedDateTime = value; } }
        #endregion
    }
}
