/*
 * Creates the systems.SetSystemsOpenUserByXML procedure, which takes an XML list of user and
 * system pairs and marks each listed system as in use by its user. ApplyUpdate turns away a
 * connection that is not ready. Otherwise it runs the CREATE statement synchronously and returns
 * false on any exception, so the caller only ever gets a bool.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._10601_10700 {
   public class Update10696 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin {
      private Guid _Guid;
      private DateTime _ReleaseDateTime;

      #region Public Properties

      /// <summary>
      /// Derived lazily from the type name and kept in _Guid, so every read after the first returns
      /// the same value.
      /// </summary>
      public override Guid ID {
         get {
            if ( _Guid == default(Guid)) {
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
            }
            return _Guid;
         }
      }
      public override string Description {
         get {
            return "  CREATE PROCEDURE [systems].[SetSystemsOpenUserByXML] ";
         }
      }
      public override int SchemaVersion {
         get {
            return 10696;
         }
      }
      public override DateTime ReleaseDateTime {
         get {
            if (_ReleaseDateTime == default(DateTime)) {
               _ReleaseDateTime = new DateTime(2016, 3, 7);
            }
            return _ReleaseDateTime;
         }
      }

      #endregion

      /// <summary>
      /// MemberwiseClone makes a shallow copy, so the clone keeps whatever ID and release date were
      /// already cached.
      /// </summary>
      public IDatabaseUpdatePlugin Clone() {
         return (IDatabaseUpdatePlugin)this.MemberwiseClone();
      }
      #region Public Methods
      public override bool ApplyUpdate(object connection) {
         try {
            if ( DatabaseUtils.IsConnectionReadyForExecuteACommand( connection ) == false ) {
               return false;
            }
            // CREATE fails if the procedure already exists, and the catch below reports that as
            // false. Each //row element supplies four ints, and a missing child element becomes
            // NULL. DISTINCT drops repeated rows. Example: a row with ID 12, IDInstallation 3,
            // WorkingSystemIDInstallation 5 and WorkingSystemIDSystem 9 sets system (5, 9) to
            // InUse = 1, InUseBy = 12 and InUseByInstallation = 3, with the current UTC time in
            // InUseSince.
            string SQL =
   @"   CREATE PROCEDURE [systems].[SetSystemsOpenUserByXML]
   -- USED WITH  HeimdalSessions sessions.DeleteExpiredTokens
    @ListSystemsXML nvarchar(max)

AS
BEGIN
   SET NOCOUNT OFF;
   DECLARE @ListSystemsXML2 xml =  @ListSystemsXML ;
   DECLARE @ListUsersSystemsXML varchar(max);

   -- Create temp table to load the xml users list
   DECLARE @SystemsTempTable TABLE (IDInstallation int, ID int,  WorkingSystemIDInstallation int,  WorkingSystemIDSystem int)
   DECLARE @SystemsTempTable2 TABLE (IDInstallation int, ID int,  WorkingSystemIDInstallation int,  WorkingSystemIDSystem int)

   -- Load the xml systems list
   INSERT INTO @SystemsTempTable 
   SELECT  Col.value('(./IDInstallation)[1]', 'int') as IDInstallation,  
         Col.value('(./ID)[1]', 'int') as ID,
         Col.value('(./WorkingSystemIDInstallation)[1]', 'int') as SystemIDInstallation,  
         Col.value('(./WorkingSystemIDSystem)[1]', 'int') as SystemID 
      FROM  @ListSystemsXML2.nodes('//row') Tbl(Col)
   
   -- delete duplicates
   INSERT INTO @SystemsTempTable2 SELECT DISTINCT * FROM @SystemsTempTable

   -- UPDATE SYSTEMS NOT OPEN BY ANY USER
    UPDATE   T1
        SET T1.InUse = 1, T1.InUseSince = GETUTCDATE(), T1.InUseBy= T2.ID, T1.InUseByInstallation = T2.IDInstallation 
      FROM systems T1
 INNER JOIN @SystemsTempTable2  T2
       ON T1.IDInstallation = T2.WorkingSystemIDInstallation and T1.ID = T2.WorkingSystemIDSystem

END ;";
            // Wait blocks until the command finishes. A faulted task throws at that point and
            // lands in the catch.
            Task<bool> task = DatabaseUtils.ExecuteNonQuery( connection, SQL );
            task.Wait( );
            return task.Result;
         } catch {
            return false;
         }
      }
      #endregion
   }
}
