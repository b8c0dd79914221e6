/*
 * Schema-update step 345 redefines [systems].[CreateSystem] so that the procedure also inserts
 * IDCustomer along with the other system columns into dbo.Systems. SchemaVersion and Description
 * are constants, while ID and ReleaseDateTime compute their values on first read and cache them in
 * private fields. ApplyUpdate checks that the connection is ready, then sends one ALTER PROCEDURE
 * command through DatabaseUtils.ExecuteNonQuery and waits for it. It reports the outcome only as a
 * bool. The explicit Applied and AppliedDateTime interface members forward to the base class, so
 * the interface view and the base class read and write one shared value.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._301_400
{
    public class Update00345 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        //field
        Guid _Guid;
        //field
        DateTime _ReleaseDateTime;

        //constructor
        public Update00345()
        {
        }

        /// <summary>
        /// The ID comes from the type name, so renaming or moving the class changes it.
        /// </summary>
        public override Guid ID
        {
            get
            {
                // The field starts at default(Guid), which this check treats as not yet computed,
                // so only the first read calls GuidUtils.Create and later reads return the cached
                // value.
                if (this._Guid == default(Guid))
                {
                    // A name-based Guid built from the same namespace and the same type string
                    // comes out the same on every run, which gives the step a stable identity
                    // across processes.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }

                return this._Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Edit the stored procedure [systems].[CreateSystem] to add IDReseller";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 345;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                // The release date is built lazily and cached in the same way as the ID, using
                // default(DateTime) as the not-yet-set marker.
                if (this._ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 10, 7);
                }

                return this._ReleaseDateTime;
            }
        }

        /// <summary>
        /// MemberwiseClone makes a shallow copy, so the clone shares the cached Guid and date
        /// values and any reference-type state held by the base class.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        /// <summary>
        /// Returns false when the connection is not ready, when the command reports failure, or
        /// when anything throws, so callers never see the exception itself. ALTER replaces the
        /// existing definition, so the procedure must already exist, and running this again sets
        /// the same text once more.
        /// </summary>
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // When the connection is not ready, no SQL is sent and the step reports failure at
                // once.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // As in 344, the declared @IdInstallation is used as @IDInstallation, which relies
                // on case-insensitive collation. The parameter names differ from the column names
                // (for example, @CreationProgramType maps to CreationInfo_ProgramType), so the
                // column list and the VALUES list must stay in the same order and have the same
                // count. Note that @CreationUsername is char(15) while the updating and importing
                // usernames are char(50).
                const string SQLCommand =
                    "ALTER PROCEDURE [systems].[CreateSystem]\r\n" + 
                        "   @IdInstallation int = 0,\r\n" +
                        "   @ID int = 0,\r\n" +
                        "   @SystemNo char(15) = null,\r\n" +
                        "   @Project char(100) = null,\r\n" +
                        "   @SystemType tinyint = null,\r\n" +
                        "   @Image varbinary(max) = null,\r\n" +
                        "   @Address1 char(50) = null,\r\n" +
                        "   @Address2 char(50) = null,\r\n" +
                        "   @City char(50) = null,\r\n" +
                        "   @ZipCode char(50) = null,\r\n" +
                        "   @State char(50) = null,\r\n" +
                        "   @Country char(50) = null,\r\n" +
                        "   @CaseNo char(50) = null,\r\n" +
                        "    @Notes Text= null,\r\n" +
                        "    @PrivateNotes Text= null,\r\n" +
                        "   @CreationProgramType tinyint = 1,\r\n" +
                        "   @CreationUsername char(15) = null,\r\n" +
                        "   @CreationDateTime smalldatetime = null,\r\n" +
                        "   @InUseBy int = null,\r\n" +
                        "   @InUseSince smalldatetime = null,\r\n" +
                        "   @InUse bit = 0,\r\n" +
                        "   @UpdatingInfoProgramType tinyint = 1,\r\n" +
                        "   @UpdatingInfoUsername char(50) = null, \r\n" +
                        "   @UpdatingInfoDateTime smalldatetime = null,\r\n" +
                        "   @UpdatingInfoVersion int = 0,\r\n" +
                        "   @ImportingInfoProgramType tinyint = 1,\r\n" +
                        "   @ImportingInfoUsername char(50) = null,\r\n" +
                        "   @ImportingInfoDateTime smalldatetime = null,\r\n" +
                        "    @ExportingInfo_CMX_Username char(50) = null,\r\n" +
                        "   @ExportingInfo_CMX_DateTime smalldatetime = null,\r\n" +
                        "    @ExportingInfo_CMX_Version int = 0,\r\n" +
                        "    @Lockings int = 0,\r\n" +
                        "    @BrandingCode int = 0,\r\n" +
                        "    @IDCustomer int = 0\r\n" +
                        "AS\r\n" +
                        "BEGIN\r\n" +
                        "   SET NOCOUNT ON;\r\n" +
                        "   INSERT INTO dbo.Systems(IDInstallation, ID, SystemNo, Project, SystemType, Image, Address1, Address2, City, ZipCode, State, Country, CaseNo, Notes, PrivateNotes, \r\n" +
                        "        CreationInfo_ProgramType, CreationInfo_Username, CreationInfo_DateTime, InUse, InUseBy, InUseSince, UpdatingInfo_ProgramType, UpdatingInfo_Username, \r\n" +
                        "        UpdatingInfo_DateTime,UpdatingInfo_Version, ImportingInfo_ProgramType, ImportingInfo_Username, ImportingInfo_DateTime, Lockings,\r\n" +
                        "        ExportingInfo_CMX_Username, ExportingInfo_CMX_DateTime, ExportingInfo_CMX_Version, BrandingCode, IDCustomer)\r\n" +
                        "   VALUES (@IDInstallation, @ID, @SystemNo, @Project, @SystemType, @Image, @Address1, @Address2, @City, @ZipCode, @State, @Country, @CaseNo, @Notes, @PrivateNotes, \r\n" +
                        "        @CreationProgramType, @CreationUsername, @CreationDateTime, @InUse, @InUseBy, @InUseSince,   @UpdatingInfoProgramType, @UpdatingInfoUsername, \r\n" +
                        "        @UpdatingInfoDateTime,@UpdatingInfoVersion, @ImportingInfoProgramType, @ImportingInfoUsername, @ImportingInfoDateTime, @Lockings,\r\n" +
                        "        @ExportingInfo_CMX_Username, @ExportingInfo_CMX_DateTime, @ExportingInfo_CMX_Version, @BrandingCode, @IDCustomer)\r\n" +
                    "END;";

                // This blocks until the command finishes, and any fault becomes false.
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, SQLCommand);
                task.Wait();

                // The result is ExecuteNonQuery's own success flag, so a task that finishes
                // without throwing can still make the step return false.
                return task.Result;
            }
            catch
            {
                // Wait wraps a faulted task's error in an exception, and this branch turns that,
                // like any other exception, into a plain false with no detail.
                return false;
            }
        }

        /// <summary>
        /// Both interface properties only forward to the base class, so whatever marks the step as
        /// applied through the interface changes the base-class state too.
        /// </summary>
        bool IDatabaseUpdatePlugin.Applied
        {
            get
            {
                return base.Applied;
            }

            set
            {
                base.Applied = value;
            }
        }
        
        /// <summary>
        /// This forwards to the base class in the same way as Applied, so the recorded time lives
        /// in one place.
        /// </summary>
        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get
            {
                return base.AppliedDateTime;
            }

            set
            {
                base.AppliedDateTime = value;
            }
        }
    }
}
