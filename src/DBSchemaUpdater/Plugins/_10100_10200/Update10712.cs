/*
 * Creates a stored procedure that reserves the next key-group number for an installation and
 * system pair. It increments a counter row and returns the number the row held before the
 * increment. ApplyUpdate runs the statement synchronously and reports success as a Boolean,
 * returning false for an unready connection or any exception.
 */
using System;

using Interfaces.Entities.AdminTool;

using DBSchemaUpdaterCommon;

using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10100_10200
{
    public class Update10712 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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

        public override String Description => "Create stored procedure [systemCounters].[GetNextIDKeyGroup]";

        public override Int32 SchemaVersion => 10712;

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

                // The chained assignment stores the incremented counter in both the column and the
                // variable, so one is subtracted to return the old value: a stored 5 becomes 6 and
                // the output is 5. With no matching row the output stays NULL, since NULL minus
                // one is NULL.
                var _SQLCommand =
                @"CREATE PROCEDURE [systemCounters].[GetNextIDKeyGroup]
   @IDInstallation int = 0,
   @IDSystem int = 0,
   @NewIDKeyGroup int output
AS
BEGIN
   SET NOCOUNT ON;

   SET @NewIDKeyGroup = NULL
   UPDATE SystemCounters SET @NewIDKeyGroup = NextIDKeyGroup = NextIDKeyGroup + 1 WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem)
   SET @NewIDKeyGroup = @NewIDKeyGroup - 1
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
