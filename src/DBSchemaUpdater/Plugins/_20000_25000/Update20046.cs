/*
 * Creates the [remotePDs].[GetRemotePDsToProgram] stored procedure. It lists the non-deleted
 * RemotePDs rows of one installation and system whose ProgrammingInfo_Mode is not 2, tagged by
 * RemotePDType. ApplyUpdate checks the connection, executes the CREATE statement synchronously and
 * returns its bool, turning exceptions into false. Description holds the head of the statement
 * rather than prose.
 */
using System;
using System.Data.SqlClient;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._20000_25000
{
    public class Update20046 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;

        public override Guid ID
        {
            get
            {
                if (_Guid == Guid.Empty)
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }

        public override String Description => @"CREATE PROCEDURE [remotePDs].[GetRemotePDsToProgram] ";

        public override int SchemaVersion => 20046;

        private DateTime _ReleaseDateTime;

        public override DateTime ReleaseDateTime
        {
            get { 
                if (_ReleaseDateTime == DateTime.MinValue)
                {
                    _ReleaseDateTime = new DateTime(2016, 9, 30);
                }
                return _ReleaseDateTime;
            }
                
        }

        public  IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // CREATE PROCEDURE fails if the procedure already exists. The two INSERTs take
                // only types 1 and 2 and write the type as a constant, so rows of any other type
                // are left out. ProgrammingInfo_Mode <> 2 is not true for NULL, so rows with a
                // NULL mode are excluded too. With the default -1 arguments, only rows keyed -1
                // match. Example: ID 7 of type 2 and ID 4 of type 1 come back as (4,1), then
                // (7,2).
                String SQLCommand =
                    @"CREATE PROCEDURE [remotePDs].[GetRemotePDsToProgram] 
   @IDInstallation int = -1,
    @IDSystem int = -1
   AS
BEGIN
   SET NOCOUNT ON;   
   DECLARE @tempTable TABLE (ID INT, RemotePDType INT)   
   
    INSERT into @tempTable
    SELECT ID, 1 FROM RemotePDs WHERE ((IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) And (Deleted = 0)   AND (ProgrammingInfo_Mode <> 2) And (RemotePDType = 1));

   INSERT into @tempTable
    SELECT ID, 2 FROM RemotePDs WHERE ((IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) And (Deleted = 0)   AND (ProgrammingInfo_Mode <> 2) And (RemotePDType = 2));

   SELECT * FROM @tempTable order by ID, RemotePDType
END ;";
                var task = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, SQLCommand);
                task.Wait();
                return (task.Result);
            }
            catch
            {
                return false;
            }
        }
    }
}
