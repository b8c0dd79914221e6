/*
 * Creates the stored procedure [electronicKeys].[ExistsMarking]. It returns one row holding 1 when
 * a dbo.ElectronicKeys row matches the given installation, system and marking, and 0 when none
 * does. ApplyUpdate checks the connection, executes the CREATE PROCEDURE text, blocks on the task
 * and returns its result, turning any exception into false.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._10901_11000
{
   public class Update10995 : DatabaseUpdatePluginBase ,IDatabaseUpdatePlugin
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
         get { return "Create the stored proceudre [electronicKeys].[ExistsMarking]"; }
      }

      public override int SchemaVersion
      {
         get { return 10995; }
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

            // IF EXISTS stops at the first match, so TOP 1 1 only needs some row to exist. The
            // test uses =, so a null @Marking (its default) matches no row when ANSI_NULLS is on,
            // and the result is 0. For example, IDInstallation 3, IDSystem 1 and Marking 'A1' give
            // 1 only if a row with all three values exists.
            var SQLCommand = "CREATE PROCEDURE [electronicKeys].[ExistsMarking]\r\n" +
"    @IDInstallation int,\r\n" +
"    @IDSystem int,\r\n" +
"    @Marking varchar(25) = null\r\n" +
"AS\r\n" +
"BEGIN\r\n" +
"   SET NOCOUNT OFF;\r\n" +
"   IF EXISTS(SELECT TOP 1 1 from dbo.ElectronicKeys where \r\n" +
"        (IDInstallation = @IDInstallation) AND\r\n" +
"        (IDSystem = @IDSystem) AND\r\n" +
"      (Marking = @Marking))\r\n" +
"      SELECT 1\r\n" +
"   ELSE\r\n" +
"      SELECT 0\r\n" +
"   \r\n" +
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
