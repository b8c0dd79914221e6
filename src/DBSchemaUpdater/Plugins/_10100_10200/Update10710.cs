/*
 * Installs a stored procedure that returns firmware rows filtered by firmware type and company
 * code. The plugin exposes a lazily cached identifier, a description, a schema version and a
 * release date. ApplyUpdate runs the CREATE statement on the given connection, blocks until it
 * completes and reduces every outcome, exceptions included, to a Boolean.
 */
using System;

using Interfaces.Entities.AdminTool;

using DBSchemaUpdaterCommon;

using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10100_10200
{
    public class Update10710 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        public override Guid ID
        {
            get
            {
                if ( _Guid == default(Guid) )
                {
                    // The full type name, namespace included, is the only varying input, so
                    // renaming or moving the class changes what is passed here.
                    _Guid = GuidUtils.Create( GuidUtils.DnsNamespace, GetType().ToString() );
                }

                return _Guid;
            }
        }

        public override String Description => "Create the stored procedure [firmwares].[GetElectronicProductAssignableFirmwares]";

        public override Int32 SchemaVersion => 10710;

        public override DateTime ReleaseDateTime
        {
            get
            {
                if ( _ReleaseDateTime == default(DateTime) )
                {
                    _ReleaseDateTime = new DateTime( 2016, 2, 11 );
                }

                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone() => (IDatabaseUpdatePlugin) MemberwiseClone();

        public override Boolean ApplyUpdate( Object connection )
        {
            try
            {
                if ( !DatabaseUtils.IsConnectionReadyForExecuteACommand( connection ) )
                {
                    return false;
                }

                // CREATE raises an error if the procedure already exists. The procedure returns
                // only rows with Active = 1 and Deleted = 0, ordered by ID.
                var _SQLCommand =
                @"CREATE PROCEDURE [firmwares].[GetElectronicProductAssignableFirmwares]
@AACompanyCode tinyint = 0,
@FirmwareType tinyint = 0
AS
BEGIN
SET NOCOUNT OFF;
   SELECT * FROM dbo.Firmwares WHERE (FirmwareType = @FirmwareType) AND (Active = 1) AND (Deleted = 0) AND (AACompanyCode = @AACompanyCode) ORDER BY ID
END;";

                var task = DatabaseUtils.ExecuteNonQuery(connection, _SQLCommand);
                task.Wait();
                return task.Result;
            }
            catch
            {
                return false;
            }
        }
    }
}
