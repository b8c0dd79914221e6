using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._10901_11000
{
   /// <summary>
   /// Schema step 11004: alters [keyGroups].[GetNextElectronicKeyHwUID] and turns NOCOUNT off so
   /// callers can see the affected row count.
   /// </summary>
   public class Update11004 : DatabaseUpdatePluginBase ,IDatabaseUpdatePlugin
   {
      private Guid _Guid;
      public override Guid ID
      {
         get
         {
            if (_Guid == default(Guid))
            {
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace,
               this.GetType().ToString());
            }

            return _Guid;
         }
      }

      public override string Description
      {
         get { return "Change the stored proceudre [keyGroups].[GetNextElectronicKeyHwUID] to allow counting affected records"; }
      }

      public override int SchemaVersion
      {
         get { return 11004; }
      }

      private DateTime _ReleaseDateTime;
      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
            {
               _ReleaseDateTime = new DateTime(2016, 5, 31);
            }

            return _ReleaseDateTime;
         }
      }

      //shallow clone would be sufficient and it would be performed automatically by MemberwiseClone(), no need to overried
      public IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }

            // The procedure increments the counter and, in the same statement, captures the value
            // as it was before the call. For example, if NextElectronicKeyHwUID
            // is 7, the output is 7 and the stored value becomes 8. If the group is missing, the
            // output is NULL.
            var SQLCommand = "ALTER PROCEDURE [keyGroups].[GetNextElectronicKeyHwUID]\r\n" +
"   @IDInstallation int,\r\n" +
"   @IDSystem int,\r\n" +
"   @IDKeyGroup int,\r\n" +
"   @NewElectronicKeyHwUID int output\r\n" +
"AS\r\n" +
"BEGIN\r\n" +
"   SET NOCOUNT OFF;\r\n" +
"\r\n" +
"   SET @NewElectronicKeyHwUID = NULL\r\n" +
"   UPDATE keyGroups SET @NewElectronicKeyHwUID = NextElectronicKeyHwUID, NextElectronicKeyHwUID = NextElectronicKeyHwUID + 1 WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (ID = @IDKeyGroup)\r\n" +
"   \r\n" +
"END;";
            // ALTER requires the procedure to exist already, so this step depends on an earlier
            // step having created it.
            var task = DatabaseUtils.ExecuteNonQuery(connection, SQLCommand);

            task.Wait();

            return task.Result;
         }
         catch
         {
            return false;
         }
      }
   }
}
