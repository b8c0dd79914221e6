/*
 * Creates systems.SetSystemsClosedUserByXML, the counterpart that releases the systems listed in
 * an XML document of user and system pairs. The procedure first collects, as XML, every user whose
 * working system is one of the listed systems. It then clears the in-use fields only on listed
 * systems that no user still works on, and finally returns that XML as its single result set.
 * ApplyUpdate only installs the procedure; it does not run it.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._10601_10700 {
   public class Update10697 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin {
      private Guid _Guid;
      private DateTime _ReleaseDateTime;

      #region Public Properties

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
            return 10697;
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

      public IDatabaseUpdatePlugin Clone() {
         return (IDatabaseUpdatePlugin)this.MemberwiseClone();
      }
      #region Public Methods
      /// <summary>
      /// Returns false without running anything when DatabaseUtils reports that the connection is
      /// not ready for a command.
      /// </summary>
      public override bool ApplyUpdate(object connection) {
         try {
            if ( DatabaseUtils.IsConnectionReadyForExecuteACommand( connection ) == false ) {
               return false;
            }
            // The rows are parsed and deduplicated in the same way as in the procedure that opens
            // systems. The users list is captured before the UPDATE runs. Example: systems (5, 9)
            // and (5, 10) are listed, and only user 12 still has (5, 9) as working system. The
            // output then holds user 12 with (5, 9), and only (5, 10) gets InUse = 0, InUseSince =
            // NULL and zeroed owner fields.
            string SQL =
   @"   CREATE  PROCEDURE [systems].[SetSystemsClosedUserByXML]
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

   -- create list of users & systems to update open systems as not open
   SET @ListUsersSystemsXML = (  SELECT T3.IDinstallation, T3.ID, T1.WorkingSystemIDInstallation, T1.WorkingSystemIDSystem 
                           FROM  @SystemsTempTable2 T1,
                                systems T2,
                                users T3
                           WHERE  T1.WorkingSystemIDInstallation = T2.IDInstallation AND T1.WorkingSystemIDSystem = T2.ID AND
                                T3.WorkingSystemIDInstallation = T1.WorkingSystemIDInstallation AND T3.WorkingSystemIDSystem = T1.WorkingSystemIDSystem  
                         FOR XML PATH )

   -- UPDATE SYSTEMS NOT OPEN BY ANY USER
    UPDATE   T1
        SET T1.InUse = 0, T1.InUseSince = null, T1.InUseBy= 0, T1.InUseByInstallation = 0
      FROM systems T1
 INNER JOIN @SystemsTempTable2  T2
       ON T1.IDInstallation = T2.WorkingSystemIDInstallation and T1.ID = T2.WorkingSystemIDSystem
      WHERE NOT EXISTS ( SELECT 1 FROM users T3 WHERE T3.WorkingSystemIDInstallation = T2.WorkingSystemIDInstallation AND T3.WorkingSystemIDSystem = T2.WorkingSystemIDSystem )

   -- return users & systems
   SELECT @ListUsersSystemsXML

END ;";
            // The result only says whether the CREATE batch succeeded; the XML the procedure
            // returns plays no part here.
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
