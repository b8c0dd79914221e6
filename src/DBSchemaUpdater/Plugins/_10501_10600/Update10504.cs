/*
 * Registers a schema update that creates a stored procedure which inserts a new installation row
 * and returns it. The procedure takes the next ID from a counter, inserts the row with IsMaster
 * set to 0, then selects the new row back. ApplyUpdate sends the CREATE PROCEDURE batch and waits
 * for it.
 */
using System;
using System.Threading.Tasks;

using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10501_10600
{
   public class Update10504 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      #region IDatabaseUpdatePlugin Members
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


      public override string Description
      {
         get { return @"Create stored procedure [installations].[CreateNewInstallation]"; }
      }

      public override int SchemaVersion
      {
         get { return 10504; }
      }

      private DateTime _ReleaseDateTime;
      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == DateTime.MinValue)
            {
               _ReleaseDateTime = new DateTime(2015, 1, 25);
            }
            return _ReleaseDateTime;
         }
      }

      public new IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)this.MemberwiseClone();
      }

      #region own code
      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }
            string sqlCmd;

            // The counter UPDATE assigns the incremented value to both the column and
            // @NewInstallationID, and subtracting 1 gives the value before the increment. If
            // NextIDInstallation was 42, it becomes 43 and the new installation gets 42.
            // @InstallationRights has no default, so callers must pass it, and it is stored in the
            // Functionality column.
            sqlCmd = @"CREATE PROCEDURE [installations].[CreateNewInstallation]   
   @Name nchar(100) = null,
   @Notes nvarchar(MAX) = null,
   @InstallationType tinyint = 0,
    @AACompanyCode tinyint = 0,
    @IDReseller int = 0,
    @Active bit = 0,
    @InstallationRights varbinary(2000)
AS
BEGIN
   SET NOCOUNT OFF;

    DECLARE @NewInstallationID AS int = 0;

    UPDATE Counters Set @NewInstallationID = NextIDInstallation = NextIDInstallation + 1   
    SET @NewInstallationID = @NewInstallationID - 1

    INSERT INTO dbo.Installations (ID, Name, Notes, InstallationType, AACompanyCode, IsMaster, IDReseller, Active, Functionality) 
   VALUES (@NewInstallationID, @Name, @Notes, @InstallationType, @AACompanyCode, 0, @IDReseller, @Active, @InstallationRights)                              

    SELECT * FROM Installations WHERE (ID = @NewInstallationID)

END;";

            // Any exception, from the connection or from Wait, is caught below and reported as
            // false.
            Task<bool> t = DatabaseUtils.ExecuteNonQuery(connection, sqlCmd);
            t.Wait();
            return t.Result;
         }
         catch
         {
            return false;
         }          
      }


      #endregion
      #endregion
   }
}
