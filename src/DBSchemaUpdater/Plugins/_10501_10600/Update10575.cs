/*
 * Registers a schema update that creates a stored procedure returning one page of non-deleted
 * electronic keys for an installation and system, plus their total count. ApplyUpdate sends the
 * CREATE PROCEDURE batch and blocks for the result, returning false when the connection is not
 * ready or any exception occurs.
 */
using System;
using System.Threading.Tasks;

using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10501_10600
{
   public class Update10575 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
         get { return @"Create the stored procedure [electronicKeys].[GetElectronicKeysRangeBySystem]"; }
      }


      public override int SchemaVersion
      {
         get { return 10575; }
      }

      private DateTime _ReleaseDateTime;
      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == DateTime.MinValue)
            {
               _ReleaseDateTime = new DateTime(2015, 2, 8);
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


// The range is 1-based and inclusive: @RangeFrom 11 and @RangeTo 20 skip 10 rows and fetch 10,
// giving rows 11 to 20. The rows come in ID order, because the filter fixes installation and
// system. The default range of 0 and 0 gives an offset of -1, which SQL Server rejects. @Total
// counts every matching row, not only the page.
sqlCmd = 
@"CREATE PROCEDURE [electronicKeys].[GetElectronicKeysRangeBySystem] 
   @IDInstallation int = -1,
    @IDSystem int = -1,
   @RangeFrom int = 0,
   @RangeTo int = 0,
   @Total int OUTPUT   
   AS
BEGIN
   SET NOCOUNT ON;   
   SELECT * FROM dbo.ElectronicKeys WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) And (Deleted = 0) 
    ORDER BY IDInstallation, IDSystem, ID OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY   
   SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM dbo.ElectronicKeys WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (Deleted = 0));
END;";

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
