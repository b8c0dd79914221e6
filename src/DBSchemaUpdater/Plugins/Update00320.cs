/*
 * Schema update 320: it redefines the procedure that inserts a Configuration row holding the
 * theme, the base URL and a certificate password value. The ID is computed lazily from the type
 * name, and the version and release date are fixed. ApplyUpdate checks the connection, runs the
 * ALTER PROCEDURE text synchronously, and returns the outcome as a bool.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins
{
    public class Update00320 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        public override Guid ID
        {
            get
            {
                // An empty Guid means the ID is not computed yet. It is then built from the type
                // name and cached.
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
                return "Alter stored procedure [adminTool].[CreateConfiguration]";
            }
        }

        public override Int32 SchemaVersion
        {
            get
            {
                return 320;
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
            // A shallow copy is enough, because both fields are value types.
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(Object connection)
        {
            try
            {
                // If the connection is not ready, the method returns false before any command is
                // run.
                if (DatabaseUtils.IsConnectionReadyForExecuteACommand(connection) == false)
                {
                    return false;
                }

                // ALTER requires the procedure to exist already. The procedure inserts a new row
                // on each call and has no WHERE clause or existence check, so two calls leave two
                // rows. When arguments are omitted, the defaults are used: 'Light', an empty URL
                // and a null password.
                String sqlString =
                    String.Format(
                             @"ALTER PROCEDURE [adminTool].[CreateConfiguration] 
   @UIDefaultTheme char(30) = 'Light',   
   @DCSBaseURL char(200) = '',
    @DCSCertificatePassword varbinary(32) = null
AS
BEGIN
   SET NOCOUNT ON;
   INSERT INTO Configuration (UIDefaultTheme,DCSBaseURL,DCSCertificatePassword) VALUES (@UIDefaultTheme,@DCSBaseURL,@DCSCertificatePassword);
END;");
                System.Threading.Tasks.Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, sqlString);
                // This blocks until the command ends. A faulted task throws, and the catch below
                // handles that.
                task.Wait();
                return task.Result;
            }
            catch
            {
                // Any failure is reported only as false.
                return false;
            }
        }
    }
}
