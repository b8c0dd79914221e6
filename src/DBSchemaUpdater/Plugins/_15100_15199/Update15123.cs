/*
 * Redefines a stored procedure that answers whether a user of an installation may use a token key,
 * returning a single-row 1 or 0. The C# side only ships the ALTER PROCEDURE text: it checks the
 * connection, runs the command, waits, and maps any exception to false. ID and ReleaseDateTime
 * compute their values once and keep them in fields.
 */
using System;
using System.Threading.Tasks;
using System.Data.SqlClient;

using DBSchemaUpdaterCommon;

using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._15100_15199
{
    public class Update15123 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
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

        public override string Description { get { return "ALTER PROCEDURE [aaKeys].[CanUserUseTokenKey]"; } }

        public override Int32 SchemaVersion { get { return 15123; } }

        public override DateTime ReleaseDateTime 
        { 
            get 
            {
                if (_ReleaseDateTime == DateTime.MinValue)
                {
                    _ReleaseDateTime = new DateTime(2016, 10, 19);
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

                // The answer is a result set, not a return code. It is 1 only when a dbo.AAKeys
                // row is active, not deleted, of KeyType 1 or 10, and matches the company code,
                // key group, key UID, installation and user all at once. A missing key or any
                // mismatch gives 0. The parameter defaults of 0 only match keys stored with zeros.
                string cmdText = @"ALTER PROCEDURE [aaKeys].[CanUserUseTokenKey]
@IDInstallation int = 0,
@IDUser int = 0,
@TokenKeyAACompanyCode tinyint = 0,
@TokenKeyGroup int = 0,
@TokenKeyUID int = 0
AS
BEGIN
   SET NOCOUNT ON;
   
   IF EXISTS(SELECT TOP 1 1 from dbo.AAKeys where 
      (Active = 1) AND 
      (Deleted = 0) AND
      ((KeyType = 1) OR (KeyType = 10)) AND 
      (AACompanyCode = @TokenKeyAACompanyCode) AND 
      (CLIQIdentity_Group = @TokenKeyGroup) AND 
      (CLIQIdentity_ID = @TokenKeyUID) AND 
      (IDInstallation = @IDInstallation) AND 
      (IDUser = @IDUser))
   
      SELECT 1
   ELSE
      SELECT 0
   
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
