/*
 * Registers schema version 11120, which redefines [configuration].[SetConfigurationEmailServer].
 * ApplyUpdate checks the connection, sends the ALTER script through DatabaseUtils.ExecuteNonQuery,
 * blocks for the bool result and maps any exception to false.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._10901_11000
{
    public class Update11120 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;

        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());

                return _Guid;
            }
        }

        public override string Description => "Fix stored procedure [configuration.SetConfigurationEmailServer]";

        public override int SchemaVersion => 11120;

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                    _ReleaseDateTime = new DateTime(2016, 09, 5);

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
                    return false;



                // The UPDATE has no WHERE clause, so it changes every row of Configuration. It
                // also bumps RecordVersion and captures the new values through OUTPUT INSERTED
                // into @TempTable, from which TOP 1 sets @NewRecordVersion. For example, a stored
                // version of 7 comes back as 8. If Configuration has no rows, @NewRecordVersion
                // stays NULL. Omitting @EmailServerPassword writes NULL into EmailServerPassword.
                string Query = @"ALTER PROCEDURE [configuration].[SetConfigurationEmailServer]    
   @EmailServerName varchar(50),
   @EmailServerPort int,
    @EmailServerUsername varchar(50),
    @EmailServerPassword varbinary(64) = NULL,      
   @NewRecordVersion int OUTPUT
AS     
BEGIN
    SET NOCOUNT OFF;

   DECLARE @TempTable TABLE (RecordVersion int)

    UPDATE Configuration SET 
      EmailServer = @EmailServerName,
      EmailServerPort = @EmailServerPort,
      EmailServerUsername = @EmailServerUsername,
      EmailServerPassword = @EmailServerPassword,
RecordVersion = RecordVersion + 1
   OUTPUT INSERTED.RecordVersion INTO @TempTable

   SELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable

END;";



                
                // Wait makes the step synchronous, and Result carries the success flag from
                // DatabaseUtils.
                Task<bool> querytask = DatabaseUtils.ExecuteNonQuery(connection, Query);
                querytask.Wait();
                return querytask.Result;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
