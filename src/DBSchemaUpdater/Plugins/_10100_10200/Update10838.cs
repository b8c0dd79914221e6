/*
 * Plugin that rewrites a stored procedure in place. ApplyUpdate sends one ALTER PROCEDURE batch
 * once the connection check passes, blocks until it finishes, and reports success as a Boolean. ID
 * and ReleaseDateTime are computed on first read and cached in their backing fields.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.Threading.Tasks;


namespace DBSchemaUpdater.Plugins._10100_10200
{
 
   /// <summary>
   /// Changes GetNextSystemNoFromSystemCYMENEXGenerator so that each increment also bumps
   /// RecordVersion.
   /// </summary>
   public class Update10838 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      public override Guid ID
      {
         get
         {
            // A name-based GUID from the full type name gives the same ID on every run, so
            // renaming or moving the class changes it.
            if (_Guid == default(Guid))
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
            return _Guid;
         }
      }
      private Guid _Guid;

      public override string Description
      {
         get { return "Alter Stored procedure [systemCYMENEXGenerator].[GetNextSystemNoFromSystemCYMENEXGenerator] to handle recordVersion"; }
      }
      
      public override Int32 SchemaVersion
      {
         get { return 10838; }
      }
      
      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
               _ReleaseDateTime = new DateTime(2016, 4, 13);
            return _ReleaseDateTime;
         }
      }
      private DateTime _ReleaseDateTime;

      /// <summary>
      /// MemberwiseClone makes a shallow copy, so the clone carries any already-cached ID and
      /// release date.
      /// </summary>
      public new IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      public override Boolean ApplyUpdate(object connection)
      {
         try
         {
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
               return false;

            // The UPDATE and the SELECT share one transaction with XACT_ABORT on, so a runtime
            // error rolls both back. The returned row shows this call's increment: for example,
            // CurrentCounter 5 and RecordVersion 2 come back as 6 and 3.
            string sql =
            "ALTER PROCEDURE [systemCYMENEXGenerator].[GetNextSystemNoFromSystemCYMENEXGenerator]\r\n" +
            "    @AACompanyCode tinyint = 0\r\n" +
            "AS\r\n" +
            "BEGIN\r\n" +
            " SET NOCOUNT ON;\r\n" +
            " SET XACT_ABORT ON;\r\n" +
            " BEGIN TRAN;\r\n" +
            " UPDATE dbo.SystemCYMENEXGenerator \r\n" +
            "                SET CurrentCounter = CurrentCounter + 1,\r\n" +
            "                        RecordVersion = RecordVersion + 1\r\n" +
            "                        WHERE (AACompanyCode = @AACompanyCode);\r\n" +
            " SELECT * FROM dbo.SystemCYMENEXGenerator WHERE (AACompanyCode = @AACompanyCode); \r\n" +
            " COMMIT TRAN;\r\n" +
            "END;"
            ;

            Task<Boolean> ExecuteNonQueryTask = DatabaseUtils.ExecuteNonQuery(connection, sql);
            // Wait blocks the caller, and a faulted task throws here, where the catch turns it
            // into false.
            ExecuteNonQueryTask.Wait();

            return ExecuteNonQueryTask.Result;
         }
         catch
         {
            return false;
         }
      }
   }
}
