using System;
using System.Threading.Tasks;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._15001_15100
{
   public class Update15012 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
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

      public override string Description => "Create the store procedure [electronicKeys].[GetAllElectronicKeysRangeBySystem]";

      public override int SchemaVersion => 15012;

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

            // Paging is 1-based and inclusive: RangeFrom 21 and RangeTo 30 give OFFSET 20 ROWS
            // FETCH NEXT 10, rows 21 to 30. The WHERE fixes IDInstallation and IDSystem, so the
            // ORDER BY in effect sorts by ID. Unlike the key group procedure, this one has no
            // electronic key count output. The version row is keyed by installation, system and
            // list 9, and the seeding INSERT relies on the table's column order. Creation fails if
            // the procedure already exists or the electronicKeys schema is missing.
            string commandText = "CREATE PROCEDURE [electronicKeys].[GetAllElectronicKeysRangeBySystem] \r\n" +
               "   @IDInstallation int = -1,\r\n" +
               "    @IDSystem int = -1,\r\n" +
               "   @RangeFrom int = 0,\r\n" +
               "   @RangeTo int = 0,\r\n" +
               "   @Total int OUTPUT,\r\n" +
               "   @ListRecordVersion int OUTPUT   \r\n" +
               "   AS\r\n" +
               "BEGIN\r\n" +
               "   SET NOCOUNT ON;   \r\n" +
               "   SELECT * FROM dbo.ElectronicKeys WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) ORDER BY IDInstallation, IDSystem, ID \r\n" +
               "        OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY   \r\n" +
               "   SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM dbo.ElectronicKeys WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem));\r\n" +
               "   SET @ListRecordVersion = (SELECT RecordVersion FROM ListRecordVersion WHERE IDInstallation = @IDInstallation AND IDSystem = @IDSystem AND IDList = 9);\r\n" +
               "   IF @ListRecordVersion IS NULL  \r\n" +
               "      BEGIN\r\n" +
               "         SET @ListRecordVersion = 1\r\n" +
               "         INSERT INTO ListRecordVersion VALUES (@IDInstallation, @IDSystem, 9, 1)\r\n" +
               "      END\r\n" +
               "END  ;";

            Task<bool> infoTask = DatabaseUtils.ExecuteNonQuery(connection, commandText);
            // Wait blocks until the CREATE finishes. A faulted task throws, and the catch yields
            // false.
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
