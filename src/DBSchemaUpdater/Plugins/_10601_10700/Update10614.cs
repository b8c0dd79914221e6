/*
 * Alters [installations].[CreateNewInstallation] so that the caller supplies the installation ID.
 * The procedure inserts one row into dbo.Installations and returns it. As with the other plugins,
 * the ID is built from the type name, the metadata is fixed, and ApplyUpdate blocks on one ALTER
 * script and reports the outcome as a bool.
 */
using System;
using System.Threading.Tasks;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10601_10700
{
    public class Update10614 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        public override Guid ID 
        { 
            get 
            { 
                if(_Guid == default(Guid)) 
                {
                    // The ID input is this class's namespace-qualified name, read once and cached
                    // in _Guid.
                    _Guid = GuidUtils.Create( GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            } 
        }

        public override string Description
        {
            get
            {
                return "ALTER PROCEDURE [installations].[CreateNewInstallation]  ID is now a parameter ";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 10614;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2015,02,16);
                }

                return _ReleaseDateTime;
            }
        }
      
        public IDatabaseUpdatePlugin Clone()
        {
            // A shallow copy is enough because the fields are value types.
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }
      
        public override bool ApplyUpdate(Object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }


                // @InstallationID becomes the row's ID and defaults to 0 when omitted.
                // @InstallationRights is written into the Functionality column, has no default and
                // must be passed. IsMaster is always written as 0, so this procedure cannot create
                // a master installation. @Name is nchar(100), so its value is padded with spaces
                // to 100 characters. The final SELECT returns the inserted row by ID.
                string sql = @" ALTER PROCEDURE [installations].[CreateNewInstallation]   
   @InstallationID int = 0,
   @Name nchar(100) = null,
   @Notes nvarchar(MAX) = null,
   @InstallationType tinyint = 0,
    @AACompanyCode tinyint = 0,
    @IDReseller int = 0,
    @Active bit = 0,
    @InstallationRights varbinary(2000)
AS
BEGIN
   SET NOCOUNT OFF;
   
    INSERT INTO dbo.Installations (ID, Name, Notes, InstallationType, AACompanyCode, IsMaster, IDReseller, Active, Functionality) 
   VALUES (@InstallationID, @Name, @Notes, @InstallationType, @AACompanyCode, 0, @IDReseller, @Active, @InstallationRights)                              

    SELECT * FROM Installations WHERE (ID = @InstallationID)

END ;";

                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, sql);
                // Blocks until the ALTER has run on the server.
                task.Wait();

                return task.Result;
            }
            catch
            {
                // Any exception ends the update with false.
                return false;
            }
        }
    }
}
