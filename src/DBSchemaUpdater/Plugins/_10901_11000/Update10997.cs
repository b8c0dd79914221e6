/*
 * Creates the stored procedure [systems].[SetSystemDCS_ID], which writes DCS_ID on the dbo.Systems
 * row that matches both an ID and an installation. ApplyUpdate checks the connection and runs the
 * CREATE PROCEDURE text synchronously through DatabaseUtils.ExecuteNonQuery. It returns the
 * boolean outcome, and any exception becomes false.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._10901_11000
{
   public class Update10997 : DatabaseUpdatePluginBase ,IDatabaseUpdatePlugin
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
         get { return "Create the stored proceudre [systems].[SetSystemDCS_ID]"; }
      }

      public override int SchemaVersion
      {
         get { return 10997; }
      }

      private DateTime _ReleaseDateTime;
      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
            {
               _ReleaseDateTime = new DateTime(2016, 5, 27);
            }

            return _ReleaseDateTime;
         }
      }

      //shallow clone would be sufficient and it would be performed automatically by MemberwiseClone(), no need to overried
      public IDatabaseUpdatePlugin Clone()
      {
         // Both cached fields are value types, so the memberwise copy holds its own values.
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

            // The WHERE needs both @ID and @IDInstallation, so a call with ID 5 and installation 2
            // leaves a row with ID 5 under installation 3 unchanged. No parameter has a default,
            // so callers must pass all three.
            var SQLCommand = "CREATE PROCEDURE [systems].[SetSystemDCS_ID] \r\n" +
"   @IDInstallation int,\r\n" +
"   @ID int,\r\n" +
"    @DCS_ID int\r\n" +
"AS\r\n" +
"BEGIN\r\n" +
"   SET NOCOUNT OFF;\r\n" +
"\r\n" +
"   UPDATE dbo.Systems SET \r\n" +
"         DCS_ID = @DCS_ID WHERE ID = @ID AND IDInstallation = @IDInstallation\r\n" +
"\r\n" +
"END;";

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
