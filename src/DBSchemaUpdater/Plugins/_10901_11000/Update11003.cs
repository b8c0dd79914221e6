/*
 * Creates the stored procedure [resellers].[SetActivationCode], which stores an activation code on
 * the dbo.Resellers row whose ID equals @IDReseller. ApplyUpdate returns false when the connection
 * is not ready. Otherwise it executes the CREATE PROCEDURE text, waits on the task and returns its
 * result.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._10901_11000
{
   public class Update11003 : DatabaseUpdatePluginBase ,IDatabaseUpdatePlugin
   {
      private Guid _Guid;
      public override Guid ID
      {
         get
         {
            if (_Guid == default(Guid))
            {
               // The identifier is built from this type's full name the first time ID is read
               // while _Guid is still zero, and is returned unchanged after that.
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace,
               this.GetType().ToString());
            }

            return _Guid;
         }
      }

      public override string Description
      {
         get { return "Create the stored proceudre [resellers].[SetActivationCode]"; }
      }

      public override int SchemaVersion
      {
         get { return 11003; }
      }

      private DateTime _ReleaseDateTime;
      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
            {
               _ReleaseDateTime = new DateTime(2016, 5, 30);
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

            // Neither parameter has a default, so callers must supply both; the reseller's ID
            // column is matched against @IDReseller.
            var SQLCommand = "CREATE PROCEDURE [resellers].[SetActivationCode] \r\n" +
"    @IDReseller int,\r\n" +
"   @ActivationCode varchar(255)\r\n" +
"AS\r\n" +
"BEGIN\r\n" +
"   SET NOCOUNT OFF;\r\n" +
"\r\n" +
"   UPDATE dbo.Resellers SET ActivationCode = @ActivationCode WHERE ID = @IDReseller\r\n" +
"\r\n" +
"   \r\n" +
"END;";

            var task = DatabaseUtils.ExecuteNonQuery(connection, SQLCommand);

            task.Wait();

            return task.Result;
         }
         catch
         {
            // Any exception is reported as false, including SQL Server refusing to create a
            // procedure that already exists.
            return false;
         }
      }
   }
}
