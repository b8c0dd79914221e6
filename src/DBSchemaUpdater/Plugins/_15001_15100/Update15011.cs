using System;
using System.Threading.Tasks;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._15001_15100
{
   public class Update15011 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
   {
      bool Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.Applied
      {
         get { return base.Applied; }
         set { base.Applied = value; }
      }

      DateTime Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.AppliedDateTime
      {
         get { return base.AppliedDateTime; }
         set { base.AppliedDateTime = value; }
      }

      private Guid _Guid;

      public override Guid ID
      {
         get
         {
            if (_Guid == default(Guid))
               _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString());

            return _Guid;
         }
      }

      public override string Description => "Create the store procedure [keyGroups].[GetAllKeyGroupsRangeBySystem]";

      public override int SchemaVersion => 15011;

      private DateTime _ReleaseDateTime;

      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
               _ReleaseDateTime = new DateTime(2016, 9, 27);

            return _ReleaseDateTime;
         }
      }

      public new Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
      {
         return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)MemberwiseClone();
      }

      #region Public Methods
      /// <summary>
      /// Apply the schema version
      /// </summary>
      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
               return false;

            // The page is 1-based and inclusive: RangeFrom 1 and RangeTo 10 give OFFSET 0 ROWS
            // FETCH NEXT 10, the first ten rows, and RangeFrom 11 with RangeTo 20 give OFFSET 10,
            // FETCH NEXT 10. @Total and @TotalElectronicKeys are set after the page is selected.
            // When no ListRecordVersion row exists for list 14, the procedure inserts one with
            // version 1 and returns 1; that INSERT names no columns, so it follows the table's
            // column order. Creation fails if the procedure already exists or the keyGroups schema
            // is missing.
            string commandText = "CREATE PROCEDURE [keyGroups].[GetAllKeyGroupsRangeBySystem] \r\n" +
               "   @IDInstallation int = -1,\r\n" +
               "    @IDSystem int = -1,\r\n" +
               "   @RangeFrom int = 0,\r\n" +
               "   @RangeTo int = 0,\r\n" +
               "   @Total int OUTPUT,\r\n" +
               "   @TotalElectronicKeys int OUTPUT,\r\n" +
               "   @ListRecordVersion int OUTPUT   \r\n" +
               "   AS\r\n" +
               "BEGIN\r\n" +
               "   SET NOCOUNT ON;   \r\n" +
               "\r\n" +
               "   SELECT * FROM dbo.KeyGroups WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) ORDER BY IDInstallation, IDSystem, ID \r\n" +
               "    OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY   \r\n" +
               "\r\n" +
               "   SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM dbo.KeyGroups WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem));\r\n" +
               "   SELECT @TotalElectronicKeys = (SELECT Count(*) FROM dbo.ElectronicKeys WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem));\r\n" +
               "\r\n" +
               "   SET @ListRecordVersion = (SELECT RecordVersion FROM ListRecordVersion WHERE IDInstallation = @IDInstallation AND IDSystem = @IDSystem AND IDList = 14);\r\n" +
               "   IF @ListRecordVersion IS NULL  \r\n" +
               "      BEGIN\r\n" +
               "         SET @ListRecordVersion = 1\r\n" +
               "         INSERT INTO ListRecordVersion VALUES (@IDInstallation, @IDSystem, 14, 1)\r\n" +
               "      END\r\n" +
               "\r\n" +
               "END;";

            // Creating the procedure does not run its body. Because of deferred name resolution, a
            // missing dbo.KeyGroups table is reported only when the procedure is called.
            Task<bool> infoTask = DatabaseUtils.ExecuteNonQuery(connection, commandText);
            infoTask.Wait();

            return infoTask.Result;
         }
         catch
         {
            return false;
         }
      }

      #endregion Public Methods
   }
}
