/*
 * Schema update plugin that alters the [Sessions].[CreateSession] stored procedure so it takes a
 * @Flags parameter and stores it in the Flags column of dbo.Sessions. ID and ReleaseDateTime are
 * computed on first read and cached in private fields. ApplyUpdate checks the connection, runs the
 * ALTER script and waits for it, returning success as a bool.
 */
using System;
using System.IO;
using System.Threading.Tasks;

using Interfaces.Entities.AdminTool;
using Types.Entities.Misc;

namespace DBSchemaUpdater.Plugins._10100_10200
{
   public class Update10866: DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private Guid _Guid;

      /// <summary>
      /// A name-based GUID built from the DNS namespace and the full type name, so it stays the
      /// same across runs, but renaming the class or changing its namespace yields a different ID.
      /// </summary>
      public override Guid ID 
      { 
         get 
         {
            // The empty GUID means the ID has not been computed yet.
            if (_Guid == default(Guid))
            {
               _Guid = DBSchemaUpdater.Utils.Misc.GuidUtils.Create(
                                                  DBSchemaUpdater.Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());
            }
            return _Guid;                                      
         }
      }

      private DateTime _ReleaseDateTime;

      public override string Description { get { return "Add a Flags field to the stored procedure [sessions].[CreateSession]"; } }
      
      public override int SchemaVersion { get { return 10866; } }

      public override DateTime ReleaseDateTime 
      { 
         get 
         {
            if (_ReleaseDateTime == default(DateTime))
            {
               _ReleaseDateTime = new DateTime(2016, 04, 20);            
            }
            return _ReleaseDateTime;
         }
      }

      /// <summary>
      /// Because of "new", this hides the base Clone instead of overriding it, so a call through a
      /// base-class reference still runs the base method. The copy is shallow and keeps both cached
      /// fields.
      /// </summary>
      public new IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }


   /// <summary>
   /// Any exception is swallowed and reported as false.
   /// </summary>
   public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }

            // @Flags has no default, so every caller of CreateSession must now pass it.
            // WorkingSystemIDInstallation and WorkingSystemIDSystem are always inserted as 0.
            string Script =
@"ALTER PROCEDURE [Sessions].[CreateSession]
@AccessToken char(88),
@RefreshToken char(88),
@Username nchar(50),
@SessionType TinyInt,
@AccessTokenExpiration datetime2,
@RefreshTokenExpiration datetime2,
@ClientIPAddress char(39),
@SessionStart datetime2,
@UserType Tinyint,
@AACompanyCode TinyInt,
@IDInstallation Int,
@IDUser int,
@ProgramType TinyInt,
@Flags Int,
@UserRights varBinary(8000) = null,
@InstallationRights varBinary(2000) = null
AS
BEGIN
   SET NOCOUNT OFF;
   INSERT INTO dbo.Sessions (AccessToken, RefreshToken, Username, SessionType, AccessTokenExpiration, RefreshTokenExpiration, ClientIPAddress, SessionStart, UserType, 
        AACompanyCode, IDInstallation, IDUser, WorkingSystemIDInstallation, WorkingSystemIDSystem, UserRights, InstallationRights, ProgramType, Flags) 
    VALUES (@AccessToken, @RefreshToken, @Username, @SessionType, @AccessTokenExpiration, @RefreshTokenExpiration, @ClientIPAddress, @SessionStart, @UserType, 
        @AACompanyCode, @IDInstallation, @IDUser, 0, 0, @UserRights, @InstallationRights, @ProgramType, @Flags);
END;";
            Task<bool> TaskApplyUpdateDB = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, Script);
            // Blocks the calling thread. If the task faults, Wait throws an AggregateException,
            // which the catch below turns into false.
            TaskApplyUpdateDB.Wait();

            return TaskApplyUpdateDB.Result;
         }
         catch
         {
            return false;
         }
      }
   }
}
