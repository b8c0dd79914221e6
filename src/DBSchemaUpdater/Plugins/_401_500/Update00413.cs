/*
 * Schema update 413 replaces the counters procedure for the next key hardware ID with one under
 * companyCounters. It runs a DROP and then a CREATE, and reports the CREATE's result. Cached ID
 * and release date follow the same lazy pattern as the neighbouring updates.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._401_500
{
    public class Update00413 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        Guid _Guid;
        DateTime _ReleaseDateTime;

        public override Guid ID
        {
            get
            {
                // A Guid equal to default means it has not been computed. After the first read,
                // the name-based value is reused.
                if (_Guid == default(Guid))
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                return _Guid;
            }
        }

        public override string Description
        {
            get { return "Delete the [counters.GetNextAAKeyHWUID] stored procedure and create the [companyCounters.GetNextAAKeyHWUID] stored procedure"; }
        }

        public override int SchemaVersion
        {
            get { return 413; }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                   
                    _ReleaseDateTime = new DateTime(2014, 11, 3);
                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            // The copy is shallow, so _Guid and _ReleaseDateTime travel with it already filled or
            // still empty.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(Object connection)
        {
            try
            {
		// Without a ready connection the update fails at once and executes nothing.
		if(!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
		    return false;

                var strSQLCommand = string.Format(@"DROP PROCEDURE [counters].[GetNextAAKeyHWUID]");
                // The DROP result is ignored. A fault surfaces from Wait and is turned into false
                // by the catch.
                DatabaseUtils.ExecuteNonQuery(connection, strSQLCommand).Wait();	

                // The update itself returns the value before the increment, in the same
                // statement. An unknown company code gives an empty result.
                strSQLCommand = string.Format(@"CREATE PROCEDURE [companyCounters].[GetNextAAKeyHWUID]
@AACompanyCode tinyint
AS
BEGIN
   SET NOCOUNT ON;
   UPDATE {0} SET NextAAKeyHWUID = NextAAKeyHWUID + 1 OUTPUT deleted.NextAAKeyHWUID WHERE AACompanyCode = @AACompanyCode
END;", DatabaseUtils.GetDBTableName("CompanyCounters"), DatabaseUtils.GetDBTableName("CompanyCounters"));
                // The returned procedure takes a tinyint company code, so valid codes lie between
                // 0 and 255.
                var task = DatabaseUtils.ExecuteNonQuery(connection, strSQLCommand);
                task.Wait();
                return task.Result;
            }
            catch (Exception ex)
            {
                // No exception escapes ApplyUpdate. Every failure, including the DROP above,
                // reports as false.
                return false;
            }
        }
    }
}
