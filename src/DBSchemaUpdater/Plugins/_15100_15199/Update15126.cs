/*
 * Creates a stored procedure that removes finished restore entries from BackupRequests for one
 * CYMENEX value. The procedure filters on the RequestType column added by schema step 15016. Like
 * the other steps, this one caches its ID and release date and runs its command synchronously
 * inside a try block that maps failures to false.
 */
using System;
using System.Threading.Tasks;
using System.Data.SqlClient;

using DBSchemaUpdaterCommon;

using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._15100_15199
{
    /// <summary>
    /// One upgrade step that adds the stored procedure deleting restore requests for one CYMENEX value.
    /// It reports success only when the connection check passes and the command runs without
    /// throwing.
    /// </summary>
    public class Update15126 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        #region Private Fields

        Guid _Guid = default(Guid);
        DateTime _ReleaseDateTime = default(DateTime);

        #endregion

        #region Intf.IDatabaseUpdatePlugin Members

        public override Guid ID
        {
            get
            {
                if (_Guid == Guid.Empty)
                {
                    // The input is the class's full type name, so the value depends on the
                    // namespace and class name. The field caches it after the first call.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description { get { return "CREATE PROCEDURE [backupRequests].[DeleteProcessedRestoreRequestsByCYMENEX]"; } }

        public override Int32 SchemaVersion { get { return 15126; } }

        public override DateTime ReleaseDateTime 
        { 
            get 
            {
                if (_ReleaseDateTime == DateTime.MinValue)
                {
                    _ReleaseDateTime = new DateTime(2016, 10, 20);
                }
                return _ReleaseDateTime; 
            } 
        }

        public Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
        {
            return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // Only rows with RequestType 2 and Status 3, 4 or 6 are deleted, and only for the
                // given CYMENEX; a RequestType 2 row with Status 1, for example, is kept. CREATE
                // fails if the procedure already exists, so applying the step twice returns false.
                string cmdText = @"CREATE PROCEDURE [backupRequests].[DeleteProcessedRestoreRequestsByCYMENEX]
    @CYMENEX char(15) = ''
AS
BEGIN
       SET NOCOUNT OFF;
       
             Delete from BackupRequests where (Status = 3 OR Status = 4 OR Status = 6) AND (RequestType = 2) AND (CYMENEX = @CYMENEX)
       
END;";

                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, cmdText);
                task.Wait();
                return task.Result;
            }
            catch
            {
                return false;
            }
        }

        #endregion
    }
}
