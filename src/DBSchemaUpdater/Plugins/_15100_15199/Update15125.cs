/*
 * Redefines the stored procedure that deletes rows from dbo.Customers by ID. ApplyUpdate returns
 * false if the connection check fails or if running the command throws. Otherwise it returns the
 * result of DatabaseUtils.ExecuteNonQuery. ID and ReleaseDateTime are filled in on first access
 * and cached.
 */
using System;
using System.Threading.Tasks;
using System.Data.SqlClient;

using DBSchemaUpdaterCommon;

using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._15100_15199
{
    public class Update15125 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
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
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description { get { return "ALTER PROCEDURE [customers].[DeleteCustomerByID] to deete "; } }

        public override Int32 SchemaVersion { get { return 15125; } }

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
                // A connection that fails the DatabaseUtils readiness check gives false before any
                // SQL is sent.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }      

                // @ID has no default, so callers must always pass it. With NOCOUNT OFF the reply
                // carries the deleted-row count, which is 0 when no customer has that ID.
                string cmdText = @"ALTER PROCEDURE [customers].[DeleteCustomerByID]
    @ID int
AS
BEGIN
   SET NOCOUNT OFF;   
    DELETE FROM dbo.Customers WHERE ID = @ID 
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
