using System;
using System.Threading.Tasks;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._15001_15100
{
   public class Update15013 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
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

      public override string Description => "Create the store procedure [cylinders].[GetAllCylindersRangeBySystem]";

      public override int SchemaVersion => 15013;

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
            // Nothing is sent when the connection is not ready; the step then reports false.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
               return false;

            // RangeFrom and RangeTo are inclusive, 1-based row positions: 5 and 8 give OFFSET 4
            // ROWS FETCH NEXT 4, rows 5 to 8. The WHERE fixes IDInstallation and IDSystem, so the
            // ORDER BY in effect sorts by ID. The first call for a given installation and system
            // writes a ListRecordVersion row, so the procedure changes data as well as reading it.
            // Creation fails if the cylinders schema is missing or the procedure already exists,
            // while a missing dbo.Cylinders table is reported only when the procedure runs.
            string commandText = "CREATE PROCEDURE [cylinders].[GetAllCylindersRangeBySystem] \r\n" +
               "   @IDInstallation int = -1,\r\n" +
               "    @IDSystem int = -1,\r\n" +
               "   @RangeFrom int = 0,\r\n" +
               "   @RangeTo int = 0,\r\n" +
               "   @Total int OUTPUT,\r\n" +
               "   @ListRecordVersion int OUTPUT   \r\n" +
               "   AS\r\n" +
               "BEGIN\r\n" +
               "   SET NOCOUNT ON;   \r\n" +
               "   SELECT * FROM dbo.Cylinders WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) ORDER BY IDInstallation, IDSystem, ID \r\n" +
               "        OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY   \r\n" +
               "   SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM dbo.Cylinders WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem));\r\n" +
               "   SET @ListRecordVersion = (SELECT RecordVersion FROM ListRecordVersion WHERE IDInstallation = @IDInstallation AND IDSystem = @IDSystem AND IDList = 10);\r\n" +
               "    IF @ListRecordVersion IS NULL  \r\n" +
               "      BEGIN\r\n" +
               "         SET @ListRecordVersion = 1\r\n" +
               "         INSERT INTO ListRecordVersion VALUES (@IDInstallation, @IDSystem, 10, 1)\r\n" +
               "      END\r\n" +
               "END;";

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
