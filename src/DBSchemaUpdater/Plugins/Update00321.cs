/*
 * Schema update 321: it creates a procedure that overwrites the base URL and certificate password
 * settings in Configuration. The ID is computed lazily from the type name, and the version and
 * release date are fixed. ApplyUpdate checks the connection, runs the CREATE PROCEDURE text, waits
 * for it, and turns every failure into false.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins
{
    public class Update00321 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        public override Guid ID
        {
            get
            {
                // The ID is computed once from the runtime type name and reused on later reads.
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
                return "Create stored procedure [adminTool].[UpdateDCSSettings]";
            }
        }

        public override Int32 SchemaVersion
        {
            get
            {
                return 321;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (this._ReleaseDateTime == default(DateTime))
                {
                    this._ReleaseDateTime = new DateTime(2014, 10, 10);
                }

                return this._ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            // The copy keeps whatever ID and release date this instance has already cached.
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(Object connection)
        {
            try
            {
                // If the connection is not ready, the update returns false and sends nothing.
                if (DatabaseUtils.IsConnectionReadyForExecuteACommand(connection) == false)
                {
                    return false;
                }

                // CREATE succeeds only if no procedure by this name exists yet. The UPDATE has no
                // WHERE clause, so it rewrites both columns on every Configuration row. A call
                // that omits arguments sets an empty URL and a null password; it does not keep the
                // current values.
                String sqlString =
                    String.Format(
                             @"CREATE PROCEDURE [adminTool].[UpdateDCSSettings]    
   @DCSBaseURL char(200) = '',
    @DCSCertificatePassword varbinary(32) = null
AS
BEGIN
   SET NOCOUNT ON;
   UPDATE Configuration SET DCSBaseURL = @DCSBaseURL, DCSCertificatePassword = @DCSCertificatePassword;
END;");
                System.Threading.Tasks.Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, sqlString);
                task.Wait();
                // Result is read after Wait has finished, so it is available immediately.
                return task.Result;
            }
            catch
            {
                return false;
            }
        }
    }
}
