/*
 * Defines the update plugin for schema version 15160, which replaces the body of an existing
 * stored procedure. That procedure pages through the non-deleted key groups of one installation
 * and system and reports totals through output parameters. ApplyUpdate checks that the connection
 * is ready, then sends the ALTER script as a single non-query. It waits for the result
 * synchronously and returns it, with any exception mapped to false. The ID and release time are
 * cached on first read.
 */
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._15100_15199
{
   public class Update15160 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private Guid _Guid;
      public override Guid ID
      {
         get
         {
            if (_Guid == default(Guid))
            {
               _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString());
            }
            return _Guid;
         }
      }
      private DateTime _ReleaseDateTime;
      public override string Description
      {
         get { return "ALTER PROCEDURE [keyGroups].[GetKeyGroupsRangeBySystem]"; }
      }

      public override int SchemaVersion
      {
         get { return 15160; }
      }
      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
            {
               _ReleaseDateTime = new DateTime(2016, 11, 25);
            }
            return _ReleaseDateTime;
         }
      }
      public IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      bool IDatabaseUpdatePlugin.Applied
      {
         get { return base.Applied; }
         set { base.Applied = value; }
      }
      DateTime IDatabaseUpdatePlugin.AppliedDateTime
      {
         get { return base.AppliedDateTime; }
         set { base.AppliedDateTime = value; }
      }

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
               return false;

            #region AlterSP GetKeyGroupsRangeBySystem
            // The page is 1-based and inclusive: RangeFrom 11 and RangeTo 20 give OFFSET 10 ROWS
            // FETCH NEXT 10 ROWS, which is rows 11 to 20 in IDInstallation, IDSystem, ID order.
            // @TotalElectronicKeys counts only non-deleted keys whose IDKeyGroup belongs to a
            // non-deleted group of the same installation and system. If no ListRecordVersion row
            // exists for list 14, one is inserted with version 1 and 1 is returned. That INSERT
            // lists no columns, so it relies on the table's column order.
            string sqlCommand = @"ALTER PROCEDURE [keyGroups].[GetKeyGroupsRangeBySystem] 
   @IDInstallation int = -1,
    @IDSystem int = -1,
   @RangeFrom int = 0,
   @RangeTo int = 0,
   @Total int OUTPUT,
   @TotalElectronicKeys int OUTPUT,
   @ListRecordVersion int OUTPUT   
   AS
BEGIN
   SET NOCOUNT ON;   

   SELECT * FROM dbo.KeyGroups WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) And (Deleted = 0) 
        ORDER BY IDInstallation, IDSystem, ID OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY   

   SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM dbo.KeyGroups WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (Deleted = 0));
   SELECT @TotalElectronicKeys = (SELECT Count(*) 
    FROM dbo.ElectronicKeys 
    WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (Deleted = 0) 
     AND (IDKeyGroup IN (SELECT ID FROM dbo.KeyGroups WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) And (Deleted = 0))));

   SET @ListRecordVersion = (SELECT RecordVersion FROM ListRecordVersion WHERE IDInstallation = @IDInstallation AND IDSystem = @IDSystem AND IDList = 14);
   IF @ListRecordVersion IS NULL  
      BEGIN
         SET @ListRecordVersion = 1
         INSERT INTO ListRecordVersion VALUES (@IDInstallation, @IDSystem, 14, 1)
      END

END;
";
            #endregion AlterSP GetKeyGroupsRangeBySystem
            Task<bool> taskWait = DatabaseUtils.ExecuteNonQuery(connection, sqlCommand);
            taskWait.Wait();
            return taskWait.Result;
         }
         catch
         {
            return false;
         }
      }
   }
}
