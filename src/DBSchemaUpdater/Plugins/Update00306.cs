/*
 * Schema update 306: it redefines the procedure that inserts a row into dbo.Systems so that it
 * also writes a BrandingCode value. As in the other updates, the ID is computed lazily from the
 * type name, and the version and release date are fixed. ApplyUpdate checks the connection, sends
 * the ALTER PROCEDURE text, and waits for the result. Any exception becomes false.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins
{
    public class Update00306 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        public override Guid ID
        {
            get
            {
                // The ID is computed on the first read and kept in _Guid from then on.
                if (this._Guid == default(Guid))
                {
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, base.GetType().ToString());
                }

                return this._Guid;
            }
        }

        public override String Description
        {
            get
            {
                return "Edit the stored procedure [systems].[CreateSystem] to add branding code";
            }
        }

        public override Int32 SchemaVersion
        {
            get
            {
                return 306;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (this._ReleaseDateTime == default(DateTime))
                {
                    this._ReleaseDateTime = new DateTime(2014, 10, 3);
                }

                return this._ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            // A shallow copy is enough here: the only fields are the two cached values.
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(Object connection)
        {
            try
            {
                // If the connection is not ready, the update returns false before anything reaches
                // the server.
                if (DatabaseUtils.IsConnectionReadyForExecuteACommand(connection) == false)
                {
                    return false;
                }

                // ALTER PROCEDURE works only when the procedure already exists, and the insert
                // needs a BrandingCode column on dbo.Systems. The column list and the VALUES list
                // each hold 33 entries and are matched by position. For example, InUse, InUseBy
                // and InUseSince line up with @InUse, @InUseBy and @InUseSince, even though the
                // parameters are declared in a different order. Every parameter has a default, so
                // a caller that omits @BrandingCode inserts 0. Adding a column means extending
                // both lists at the same position.
                String sqlString =
                    String.Format(
                             @"ALTER PROCEDURE [systems].[CreateSystem]
   @IdInstallation int = 0,
   @ID int = 0,
   @SystemNo char(15) = null,
   @Project char(100) = null,
   @SystemType tinyint = null,
   @Image varbinary(max) = null,
   @Address1 char(50) = null,
   @Address2 char(50) = null,
   @City char(50) = null,
   @ZipCode char(50) = null,
   @State char(50) = null,
   @Country char(50) = null,
   @CaseNo char(50) = null,
    @Notes Text= null,
    @PrivateNotes Text= null,
   @CreationProgramType tinyint = 1,
   @CreationUsername char(15) = null,
   @CreationDateTime smalldatetime = null,
   @InUseBy int = null,
   @InUseSince smalldatetime = null,
   @InUse bit = 0,
   @UpdatingInfoProgramType tinyint = 1,
   @UpdatingInfoUsername char(50) = null, 
   @UpdatingInfoDateTime smalldatetime = null,
   @UpdatingInfoVersion int = 0,
   @ImportingInfoProgramType tinyint = 1,
   @ImportingInfoUsername char(50) = null,
   @ImportingInfoDateTime smalldatetime = null,
    @ExportingInfo_CMX_Username char(50) = null,
   @ExportingInfo_CMX_DateTime smalldatetime = null,
    @ExportingInfo_CMX_Version int = 0,
    @Lockings int = 0,
    @BrandingCode int = 0
AS
BEGIN
   SET NOCOUNT ON;
   INSERT INTO dbo.Systems(IDInstallation, ID, SystemNo, Project, SystemType, Image, Address1, Address2, City, ZipCode, State, Country, CaseNo, Notes, PrivateNotes, 
        CreationInfo_ProgramType, CreationInfo_Username, CreationInfo_DateTime, InUse, InUseBy, InUseSince, UpdatingInfo_ProgramType, UpdatingInfo_Username, 
        UpdatingInfo_DateTime,UpdatingInfo_Version, ImportingInfo_ProgramType, ImportingInfo_Username, ImportingInfo_DateTime, Lockings,
        ExportingInfo_CMX_Username, ExportingInfo_CMX_DateTime, ExportingInfo_CMX_Version, BrandingCode)
   VALUES (@IDInstallation, @ID, @SystemNo, @Project, @SystemType, @Image, @Address1, @Address2, @City, @ZipCode, @State, @Country, @CaseNo, @Notes, @PrivateNotes, 
        @CreationProgramType, @CreationUsername, @CreationDateTime, @InUse, @InUseBy, @InUseSince,   @UpdatingInfoProgramType, @UpdatingInfoUsername, @UpdatingInfoDateTime,
        @UpdatingInfoVersion, @ImportingInfoProgramType, @ImportingInfoUsername, @ImportingInfoDateTime, @Lockings,
        @ExportingInfo_CMX_Username, @ExportingInfo_CMX_DateTime, @ExportingInfo_CMX_Version, @BrandingCode)
END;");
                System.Threading.Tasks.Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, sqlString);
                // Waiting makes the update finish before ApplyUpdate returns its result.
                task.Wait();
                return task.Result;
            }
            catch
            {
                // Every failure collapses into false, and no detail reaches the caller.
                return false;
            }
        }
    }
}
