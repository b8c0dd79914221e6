/*
 * Redefines the stored procedure that releases a single system, by running one ALTER PROCEDURE
 * statement against the given connection. ApplyUpdate first checks that the connection can run a
 * command, then runs the statement and blocks for the boolean result, which it returns. ID and
 * ReleaseDateTime are computed on first read and cached in their backing fields.
 */
using System;
using System.Data.SqlClient;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._10000_10100
{
    /// <summary>
    /// Schema step 10011: releasing one system also clears InUseByInstallation.
    /// </summary>
    public class Update10011 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Empty until ID is first read, then holds the value built from this type's full name.
        /// </summary>
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                if (_Guid == Guid.Empty)
                {
                    // The ID depends only on the type name, so moving or renaming this class
                    // changes the step's ID.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }

        public override String Description => "Modify the [systems].[ReleaseSystem] stored procedure to add the field InUseByInstallation";

        public override int SchemaVersion => 10011;

        private DateTime _ReleaseDateTime;

        public override DateTime ReleaseDateTime
        {
            get { 
                if (_ReleaseDateTime == DateTime.MinValue)
                {
                    // This date is one day later than the dates of steps 10007 to 10010.
                    _ReleaseDateTime = new DateTime(2015, 5, 7);
                }
                return _ReleaseDateTime;
            }
                
        }

        public IDatabaseUpdatePlugin Clone()
        {
            // Both cached fields are copied, so a clone keeps any ID or date already computed.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // When the connection is not ready, the step returns false before any SQL is sent.
                if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // A released row ends with InUse 0, InUseBy 0, InUseSince null and
                // InUseByInstallation 0, the same state steps 10009 and 10010 produce.
                String SQLCommand =
                    @"ALTER PROCEDURE [systems].[ReleaseSystem] 
    @IDInstallation int = 0,
     @IDSystem int = 0
    AS
    BEGIN
    SET NOCOUNT ON;
    UPDATE dbo.Systems SET InUse = 0, InUseSince = null, InUseBy = 0, InUseByInstallation = 0 WHERE (IDInstallation = @IDInstallation) AND (ID = @IDSystem)
    END;";

                // Blocks on the task; an exception or a false result both end as false.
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
