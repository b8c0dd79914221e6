/*
 * Removes a firmware stored procedure from the database. ApplyUpdate checks that the connection
 * can take a command, runs a single DROP PROCEDURE, waits on the returned task and returns its
 * Boolean result, turning any exception into false.
 */
using System;

using Interfaces.Entities.AdminTool;

using DBSchemaUpdaterCommon;

using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10100_10200
{
    public class Update10711 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        public override Guid ID
        {
            get
            {
                // Guid.Empty doubles as the "not computed yet" marker, so the value is created on
                // first read and reused afterwards.
                if ( _Guid == default(Guid) )
                {
                    _Guid = GuidUtils.Create( GuidUtils.DnsNamespace, GetType().ToString() );
                }

                return _Guid;
            }
        }

        public override String Description => "Delete the stored procedure [firmwares].[GetFirmwaresByType]";

        public override Int32 SchemaVersion => 10711;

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

                var _SQLCommand =
                @"DROP PROCEDURE [firmwares].[GetFirmwaresByType];";

                var task = DatabaseUtils.ExecuteNonQuery(connection, _SQLCommand);
                // Wait rethrows a faulted task's exception wrapped in an AggregateException, which
                // the catch below turns into false.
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
