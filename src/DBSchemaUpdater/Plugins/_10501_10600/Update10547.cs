/*
 * Schema step 10547 creates [systems].[SetSystemTimeZone], which sets SystemTimeZone on one
 * Systems row, increments RecordVersion, and returns the new version through an output parameter.
 * The ID and release date are cached on first read. ApplyUpdate runs the CREATE on the given
 * connection and returns false when the connection is not ready or anything throws.
 */
namespace DBSchemaUpdater.Plugins._10501_10600
{
    using System;
    using DBSchemaUpdater.Utils.Misc;
    using DBSchemaUpdaterCommon;
    using Interfaces.Entities.AdminTool;


    public class Update10547 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid = default(Guid);

        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }

                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Create stored procedure [systems].[SetSystemTimeZone]";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 10547;
            }
        }

        private DateTime _ReleaseDateTime = default(DateTime);
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    // Cached after the first read; default(DateTime) in the field means not yet
                    // built.
                    _ReleaseDateTime = new DateTime(2015, 2, 2);
                }

                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // @TimeZone has no default, so callers must pass it, while @ID and @IDInstallation
                // default to 0. For example, a matched row at RecordVersion 2 becomes 3, and 3 is
                // what @NewRecordVersion receives. SetSystemField with @IDField = 11 updates the
                // same column. With no matching row, the output parameter keeps its value from
                // entry.
                string commandText = "CREATE PROCEDURE [systems].[SetSystemTimeZone]\r\n" + 
"   @ID int = 0,\r\n" + 
"    @IDInstallation int   = 0,\r\n" + 
"    @TimeZone varchar(100),\r\n" + 
"   @NewRecordVersion int OUTPUT\r\n" + 
"AS\r\n" + 
"BEGIN\r\n" + 
"   SET NOCOUNT OFF;\r\n" + 
"\r\n" + 
"   DECLARE @TempTable TABLE (RecordVersion int)   \r\n" + 
"\r\n" + 
"    UPDATE dbo.Systems SET SystemTimeZone = @TimeZone, RecordVersion = RecordVersion + 1 \r\n" + 
"      OUTPUT INSERTED.RecordVersion INTO @TempTable\r\n" + 
"      WHERE (ID = @ID) AND (IDInstallation = @IDInstallation)\r\n" + 
"\r\n" + 
"   SELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable\r\n" + 
"END;";

                var task = DatabaseUtils.ExecuteNonQuery(connection, commandText);
                // Waits synchronously; an exception from the command is caught below and the step
                // returns false.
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
