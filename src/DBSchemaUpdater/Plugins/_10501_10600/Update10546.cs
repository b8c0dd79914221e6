/*
 * Schema step 10546 redefines [systems].[SetSystemCreationInfo] so that it writes a creation
 * timestamp into one Systems row and returns that row's RecordVersion through an output parameter.
 * Like the other steps, it caches its ID and release date on first read. ApplyUpdate issues the
 * ALTER on the supplied connection and maps both an unready connection and any exception to false.
 */
namespace DBSchemaUpdater.Plugins._10501_10600
{
    using System;
    using DBSchemaUpdater.Utils.Misc;
    using DBSchemaUpdaterCommon;
    using Interfaces.Entities.AdminTool;


    public class Update10546 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                return "Alter stored procedure [systems].[SetSystemCreationInfo]";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 10546;
            }
        }

        private DateTime _ReleaseDateTime = default(DateTime);
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    // Built once on the first read, then served from _ReleaseDateTime.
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
                    // Returns without touching the database when the connection cannot take a
                    // command.
                    return false;
                }

                // The row is selected by installation id and system id. @DateTime has no default,
                // so every call must supply it. The OUTPUT clause copies the RecordVersion stored
                // after the update into a table variable, and TOP 1 moves it into
                // @NewRecordVersion. If no row matches, the output parameter is not assigned.
                // ALTER requires the procedure to exist beforehand.
                string commandText = " ALTER PROCEDURE [systems].[SetSystemCreationInfo] \r\n" + 
"   @IdInstallation int = 0,\r\n" + 
"   @ID int = 0,\r\n" + 
"   @DateTime datetime2,\r\n" + 
"   @NewRecordVersion int OUTPUT\r\n" + 
"AS\r\n" + 
"BEGIN\r\n" + 
"   SET NOCOUNT OFF;\r\n" + 
"\r\n" + 
"   DECLARE @TempTable TABLE (RecordVersion int)\r\n" + 
"\r\n" + 
"   UPDATE dbo.Systems \r\n" + 
"      SET CreationInfo_DateTime = @DateTime\r\n" + 
"   OUTPUT INSERTED.RecordVersion INTO @TempTable\r\n" + 
"    WHERE (IDInstallation = @IDInstallation) AND (ID = @ID)\r\n" + 
"\r\n" + 
"   SELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable\r\n" + 
"\r\n" + 
"END ;";

                var task = DatabaseUtils.ExecuteNonQuery(connection, commandText);
                task.Wait();

                // The command task's bool becomes the step result.
                return task.Result;
            }
            catch
            {
                return false;
            }
        }
    }
}
