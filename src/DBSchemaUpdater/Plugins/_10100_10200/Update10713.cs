/*
 * Creates a stored procedure that hands out the next electronic-key number for an installation and
 * system pair from a counter row, advancing the counter in the same statement. The other members
 * cache the update's identity and metadata. ApplyUpdate executes the SQL, waits and returns the
 * outcome, giving false for an unready connection or any exception.
 */
using System;

using Interfaces.Entities.AdminTool;

using DBSchemaUpdaterCommon;

using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10100_10200
{
    public class Update10713 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        public override Guid ID
        {
            get
            {
                if ( _Guid == default(Guid) )
                {
                    _Guid = GuidUtils.Create( GuidUtils.DnsNamespace, GetType().ToString() );
                }

                return _Guid;
            }
        }

        public override String Description => "Create stored procedure [systemCounters].[GetNextIDElectronicKey] ";

        public override Int32 SchemaVersion => 10713;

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

        /// <summary>
        /// MemberwiseClone copies the cached identifier and date fields as they stand at the time
        /// of the call.
        /// </summary>
        public IDatabaseUpdatePlugin Clone() => (IDatabaseUpdatePlugin) MemberwiseClone();

        public override Boolean ApplyUpdate( Object connection )
        {
            try
            {
                if ( !DatabaseUtils.IsConnectionReadyForExecuteACommand( connection ) )
                {
                    return false;
                }

                // Unlike the key-group counter, the variable here is assigned from the column's
                // value before the update, so no adjustment follows: a stored 7 yields 7 and
                // leaves 8. If no row matches, the output remains NULL.
                var _SQLCommand =
                @" CREATE PROCEDURE [systemCounters].[GetNextIDElectronicKey]
   @IDInstallation int = 0,
   @IDSystem int = 0,
   @NewIDElectronicKey int output
AS
BEGIN
   SET NOCOUNT ON;

   SET @NewIDElectronicKey = NULL
   UPDATE SystemCounters SET @NewIDElectronicKey = NextIDElectronicKey, NextIDElectronicKey = NextIDElectronicKey + 1 WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem)
END ;";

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
