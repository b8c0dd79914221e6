using System;
using System.Data.Common;
using System.Data.OleDb;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdater.Utils;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10100_10200
{
   /// <summary>
   /// Upgrade step that redefines [firmwares].[UpdateFirmware] so that callers get back the number
   /// of rows the UPDATE changed.
   /// </summary>
   public class Update10174 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {

      private Guid _Guid;
      private DateTime _ReleaseDateTime;
      /// <summary>
      /// A GUID that identifies this plugin
      /// </summary>
      public override Guid ID
      {
         get
         {
            // The ID is computed once and cached. A default Guid means it has not been computed
            // yet.
            if (_Guid == default(Guid))
            {
               // This is a name-based GUID built from the full type name. It stays stable across
               // runs, but renaming the class or its namespace gives a different ID.
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
            }
            return _Guid;
         }
      }

      /// <summary>
      /// A short description of the update plugin
      /// </summary>
      public override string Description
      {
         get { return "Edit Stored Procedure [firmwares].[UpdateFirmware] to return the number of rows affected"; }
      }

      /// <summary>
      /// The database schema version that the update plugin produces
      /// </summary>
      public override int SchemaVersion
      {
         get { return 10174; }
      }

      /// <summary>
      /// The release date and time in UTC of the update plugin
      /// </summary>
      public override DateTime ReleaseDateTime
      {
         get
         {
            // The value is built on first read and cached after that.
            if (_ReleaseDateTime == default(DateTime))
            {
               _ReleaseDateTime = new DateTime(2015, 10, 15);
            }
            return _ReleaseDateTime;
         }
      }

      #region IDatabaseUpdatePlugin Members

      /// <summary>
      /// Clones the update plugin object. 
      /// </summary>
      /// <returns>A clone of the update plugin.</returns>
      public IDatabaseUpdatePlugin Clone()
      {
         // This is a shallow copy, so the clone shares any cached ID, release date and base state
         // values.
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      /// <summary>
      /// Applies the database update logic
      /// </summary>
      /// <param name="connection">A connection object that can be used to interact with the database being updated</param>
      /// <returns>True if the update was applied successfully, false otherwise</returns>
      public override bool ApplyUpdate(object connection)
      {

         // Any exception, including one rethrown by Wait as an AggregateException, becomes a false
         // result rather than escaping.
         try
         {
            // If the connection is not ready, the step stops before any SQL is sent and reports
            // failure.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }

            // ALTER fails if the procedure does not already exist, and that failure is reported as
            // false. SET NOCOUNT OFF keeps the "rows affected" count in the results, so ADO.NET
            // callers see how many rows the UPDATE touched.
            const string SQLCmd =
@"ALTER PROCEDURE [firmwares].[UpdateFirmware]
   @IDInstallation int,
   @ID int,
   @Name char(50), 
   @Notes text,
    @ASICType tinyint,    
   @FirmwareType tinyint,    
    @Deleted bit,
    @Active bit,    
    @Assigned bit,
    @Filename char(30),
    @CreationInfo_Mode tinyint,
    @CreationInfo_Username char(50),
    @CreationInfo_DateTime smalldatetime,
    @Version_Major int,
    @Version_Minor int,
    @Version_Stamp int,
    @Features_SupportRemotePDAlternativeFCodes Bit,
    @Features_Unreleased bit,
    @Features_SupportSequenceLock bit,
    @Features_SupportDelayLockOptions bit,
    @Features_SupportCLIQGO bit,
    @Features_RemotePDOptions tinyint,
    @AACompanyCode tinyint
AS
BEGIN
   SET NOCOUNT OFF;
   UPDATE dbo.Firmwares SET 
      IDInstallation = @IDInstallation,
      ID = @ID,
      ASICType = @ASICType,
      FirmwareType = @FirmwareType,
      Name = @Name,
      Notes = @Notes,
      Filename = @Filename,
      Deleted = @Deleted,
      Active = @Active,
      Assigned = @Assigned,
      CreationInfo_Mode = @CreationInfo_Mode,
      CreationInfo_Username = @CreationInfo_Username,
      CreationInfo_DateTime = @CreationInfo_DateTime,
      Version_Major = @Version_Major,
      Version_Minor = @Version_Minor,
      Version_Stamp = @Version_Stamp,
      Features_SupportRemotePDAlternativeFCodes = @Features_SupportRemotePDAlternativeFCodes ,
      Features_Unreleased = @Features_Unreleased,
      Features_SupportSequenceLock =@Features_SupportSequenceLock,
      Features_SupportDelayLockOptions = @Features_SupportDelayLockOptions,
      Features_SupportCLIQGO = @Features_SupportCLIQGO,
      Features_RemotePDOptions = @Features_RemotePDOptions,
      AACompanyCode = @AACompanyCode
 WHERE (IDInstallation = @IDInstallation AND ID = @ID); end;";

            var Result = DatabaseUtils.ExecuteNonQuery(connection, SQLCmd);
            // Blocks until the command finishes, so the step completes synchronously.
            Result.Wait();
            return Result.Result;
         }
         catch
         {
            return false;
         }

      }
      #endregion

      #region Constructors
      /// <summary>
      /// Constructor for creating an object from the Update10174 class
      /// </summary>
      public Update10174() : base() { }
      #endregion

      #region IDatabaseUpdatePlugin Members


      /// <summary>
      /// Forwards to the base class, so the interface view and the base view share one flag.
      /// </summary>
      bool IDatabaseUpdatePlugin.Applied
      {
         get
         {
            return base.Applied;
         }
         set
         {
            base.Applied = value;
         }
      }

      /// <summary>
      /// Forwards to the base class, so both views share one timestamp.
      /// </summary>
      DateTime IDatabaseUpdatePlugin.AppliedDateTime
      {
         get
         {
            return base.AppliedDateTime;
         }
         set
         {
            base.AppliedDateTime = value;
         }
      }
      #endregion
   }
}
