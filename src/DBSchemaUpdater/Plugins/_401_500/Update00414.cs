/*
 * Schema update 414 drops the counters procedure for the next user ID and recreates it under
 * installationCounters, keyed by an installation ID instead of a company code. ApplyUpdate runs
 * the two statements in order and returns the CREATE's result.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._401_500
{
    public class Update00414 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        Guid _Guid;
        DateTime _ReleaseDateTime;

        public override Guid ID
        {
            get
            {
                // The ID is computed once from the full type name and cached. A class rename
                // changes it.
                if (_Guid == default(Guid))
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                return _Guid;
            }
        }

        public override string Description
        {
            get { return "Delete the [counters.GetNextIDUser] stored procedure and create the [installationCounters.GetNextIDUser] stored procedure"; }
        }

        public override int SchemaVersion
        {
            get { return 414; }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                // default(DateTime) marks the field as unset, so the fixed value is built only on
                // first read.
                if (_ReleaseDateTime == default(DateTime))
                   
                    _ReleaseDateTime = new DateTime(2014, 11, 3);
                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(Object connection)
        {
            try
            {
		// A connection that is not ready makes the update return false with no SQL executed.
		if(!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
		    return false;

                var strSQLCommand = string.Format(@"DROP PROCEDURE [counters].[GetNextIDUser]");
                // Only a faulted DROP, thrown by Wait, stops the update. Its boolean result is not
                // checked.
                DatabaseUtils.ExecuteNonQuery(connection, strSQLCommand).Wait();	

                strSQLCommand = string.Format(@"CREATE PROCEDURE [installationCounters].[GetNextIDUser]
@IDInstallation int
AS
BEGIN
   SET NOCOUNT ON;
   UPDATE {0} SET NextIDUser = NextIDUser + 1 WHERE IDInstallation = @IDInstallation
   SELECT NextIDUser - 1 FROM {1} WHERE IDInstallation = @IDInstallation 
END;", DatabaseUtils.GetDBTableName("InstallationCounters"), DatabaseUtils.GetDBTableName("InstallationCounters"));
                // The procedure increments and then selects the value minus one, so a stored 7
                // becomes 8 and 7 is returned. For an unknown installation, the UPDATE touches no
                // row and the SELECT returns an empty set.
                var task = DatabaseUtils.ExecuteNonQuery(connection, strSQLCommand);
                task.Wait();
                return task.Result;
            }
            catch (Exception ex)
            {
                // Any exception becomes false.
                return false;
            }
        }
    }
}
