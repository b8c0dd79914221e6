/*
 * Registers one schema update that redefines Sessions.CreateSession so a new session row also
 * stores ProgramType, the column added by the previous update. The procedure inserts one row into
 * dbo.Sessions from its parameters and fixes the two working-system columns at 0. ApplyUpdate
 * checks the connection, sends the ALTER script, waits for it and returns the Boolean outcome,
 * with any exception turned into false.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.Threading.Tasks;


namespace DBSchemaUpdater.Plugins._10100_10200
{
 
   public class Update10843 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      public override Guid ID
      {
         get
         {
            // First read computes the ID from the namespace constant and GetType().ToString();
            // later reads return the cached value.
            if (_Guid == default(Guid))
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
            return _Guid;
         }
      }
      private Guid _Guid;

      public override string Description
      {
         get { return "Change the stored procedure [sessions].[CreateSession] to handle the ProgramType"; }
      }
      
      public override Int32 SchemaVersion
      {
         get { return 10843; }
      }
      
      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
               _ReleaseDateTime = new DateTime(2016, 4, 15);
            return _ReleaseDateTime;
         }
      }
      private DateTime _ReleaseDateTime;

      public new IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      public override Boolean ApplyUpdate(object connection)
      {
         try
         {
            // Without a ready connection the update fails at once and no SQL is sent.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
               return false;

            // Fourteen parameters, ending with @ProgramType, have no default, so every caller must
            // now pass ProgramType; only the two rights blobs may be left out and then store NULL.
            // The column list and VALUES list each hold 17 entries and are matched by position, so
            // any added column needs an entry at the same place in both.
            // WorkingSystemIDInstallation and WorkingSystemIDSystem always start at 0. The
            // char(88) and char(39) parameters truncate longer input and pad shorter input with
            // spaces. NOCOUNT OFF returns the inserted row count, normally 1.
            string sql =
            "ALTER PROCEDURE [Sessions].[CreateSession]\r\n" +
            "@AccessToken char(88),\r\n" +
            "@RefreshToken char(88),\r\n" +
            "@Username nchar(50),\r\n" +
            "@SessionType TinyInt,\r\n" +
            "@AccessTokenExpiration datetime2,\r\n" +
            "@RefreshTokenExpiration datetime2,\r\n" +
            "@ClientIPAddress char(39),\r\n" +
            "@SessionStart datetime2,\r\n" +
            "@UserType Tinyint,\r\n" +
            "@AACompanyCode TinyInt,\r\n" +
            "@IDInstallation Int,\r\n" +
            "@IDUser int,\r\n" +
            "@ProgramType TinyInt,\r\n" +
            "@UserRights varBinary(8000) = null,\r\n" +
            "@InstallationRights varBinary(2000) = null\r\n" +
            "AS\r\n" +
            "BEGIN\r\n" +
            "   SET NOCOUNT OFF;\r\n" +
            "   INSERT INTO dbo.Sessions (AccessToken, RefreshToken, Username, SessionType, AccessTokenExpiration, RefreshTokenExpiration, ClientIPAddress, SessionStart, \r\n" +
            "      UserType, AACompanyCode, IDInstallation, IDUser, WorkingSystemIDInstallation, WorkingSystemIDSystem, UserRights, InstallationRights, ProgramType) \r\n" +
            "    VALUES (@AccessToken, @RefreshToken, @Username, @SessionType, @AccessTokenExpiration, @RefreshTokenExpiration, @ClientIPAddress, @SessionStart, \r\n" +
            "        @UserType, @AACompanyCode, @IDInstallation, @IDUser, 0, 0, @UserRights, @InstallationRights, @ProgramType);\r\n" +
            "END;";

            Task<Boolean> ExecuteNonQueryTask = DatabaseUtils.ExecuteNonQuery(connection, sql);
            // Blocks until the ALTER finishes; a failed task throws and is caught below.
            ExecuteNonQueryTask.Wait();

            return ExecuteNonQueryTask.Result;
         }
         catch
         {
            // Errors such as a missing ProgramType column end here and are reported only as false.
            return false;
         }
      }
   }
}
