/*
 * Schema update 307: it redefines the procedure that updates one dbo.Systems row so that it also
 * sets BrandingCode. The ID is computed lazily from the type name, and the version and release
 * date are fixed. ApplyUpdate checks the connection, runs the ALTER PROCEDURE text, waits for it,
 * and returns the outcome as a bool.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins
{
    public class Update00307 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        public override Guid ID
        {
            get
            {
                // The ID is computed once; after that the stored value is returned.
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
                return "Add [BrandingCode] to the [Systems].[UpdateSystemByID] stored procedure";
            }
        }

        public override Int32 SchemaVersion
        {
            get
            {
                return 307;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (this._ReleaseDateTime == default(DateTime))
                {
                    // The date is constant, and it is cached in the field the first time it is
                    // read.
                    this._ReleaseDateTime = new DateTime(2014, 10, 3);
                }

                return this._ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(Object connection)
        {
            try
            {
                // A connection that is not ready returns false, and nothing is sent.
                if (DatabaseUtils.IsConnectionReadyForExecuteACommand(connection) == false)
                {
                    return false;
                }

                // The procedure must already exist for ALTER to succeed. The update overwrites
                // every listed column for the row matched on both IDInstallation and ID. A caller
                // that omits an argument therefore writes that argument's default, such as 0 for
                // BrandingCode or an empty string for Project, rather than keeping the stored
                // value. If no row matches, nothing changes and no error is raised.
                String sqlString =
                    String.Format(
                             @"ALTER PROCEDURE [systems].[UpdateSystemByID] 
   @IdInstallation int = 0,
   @ID int = 0,
   @Project char(100) = '',
   @Image varbinary(max) = null,
   @Address1 char(50) = null,
   @Address2 char(50) = null,
   @City char(50) = null,
   @ZipCode char(50) = null,
   @State char(50) = null,
   @Country char(50) = null,
    @CaseNo char(50) = null,
   @Notes Text = null,
    @PrivateNotes Text = null,
    @BrandingCode int = 0
AS
BEGIN
   SET NOCOUNT ON;
   UPDATE dbo.Systems SET 
      Project = @Project, 
      Image = @Image,
      Address1 = @Address1,
      Address2 = @Address2,
      City = @City,
      ZipCode = @ZipCode,
      State = @State,
      Country = @Country,
      CaseNo = @CaseNo,
        Notes = @Notes,
        PrivateNotes = @PrivateNotes,
        BrandingCode = @BrandingCode
      WHERE (IDInstallation = @IDInstallation) AND (ID = @ID)
END;");
                System.Threading.Tasks.Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, sqlString);
                // The call blocks until the server finishes, so the bool reflects the completed
                // command.
                task.Wait();
                return task.Result;
            }
            catch
            {
                // Exceptions from the command or the wait are reported as false.
                return false;
            }
        }
    }
}
