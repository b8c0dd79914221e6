/*
 * Registers a schema update that creates a stored procedure inserting one row into
 * dbo.SystemCounters, one parameter per column. The descriptive properties cache their values on
 * first read, and ApplyUpdate runs the script only after the connection passes its readiness
 * check, returning false on any exception.
 */
#region Using Directives

using System;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;

#endregion

namespace DBSchemaUpdater.Plugins._15001_15099
{
   public class Update15069 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {  
      #region Private Members
      private Guid _Guid;

      private DateTime _ReleaseDateTime;
      #endregion

      public override Guid ID
      {
         get
         {
            // Guid.Empty is the not-yet-computed marker; after the first read the cached value is
            // returned.
            if (_Guid == Guid.Empty)
            {
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
            }

            return _Guid;
         }
      }

      public override string Description
      {
         get
         {
            return @"CREATE PROCEDURE [systemCounters].[RestoreSystemCountersFromBackup]";
         }
      }

      public override int SchemaVersion
      {
         get
         {
            return 15069;
         }
      }

      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == DateTime.MinValue)
            {
               _ReleaseDateTime = new DateTime(2016, 10, 10);
            }

            return _ReleaseDateTime;
         }
      }

      public IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)this.MemberwiseClone();
      }

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            // A connection that fails the readiness check ends the update with false before any
            // SQL is sent.
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }

            #region Create Stored Procedures
            // Every parameter defaults to 1, so a caller passing only @IDInstallation and
            // @IDSystem gets 1 in each Next column; with no arguments at all the row is keyed on
            // installation 1 and system 1. Because the columns are named in the INSERT, table
            // defaults never apply to them.
            string Query = @"CREATE PROCEDURE [systemCounters].[RestoreSystemCountersFromBackup]
    @IDInstallation int = 1,
   @IDSystem int = 1,
   @NextIDMechanicalPosition int = 1,
   @NextIDMechanicalKey int = 1,
   @NextIDCylinder int = 1,
    @NextIDKeyGroup int = 1,
    @NextIDElectronicKey int = 1,
    @NextIDRemotePD int = 1,
    @NextIDLocalPD int = 1,
    @NextIDCKey int = 1,
    @NextKeyGroupHwGroup int = 1,
    @NextCylinderHwGroup int = 1,
    @NextCKeySecurityUID int = 1, 
    @NextMasterCKeySecurityUID int = 1, 
    @NextSubMasterCKeySecurityUID int = 1

AS    
BEGIN
    SET NOCOUNT OFF;
   INSERT INTO dbo.SystemCounters(IDInstallation, IDSystem, NextIDMechanicalPosition, NextIDMechanicalKey,   NextIDCylinder, NextIDKeyGroup,
        NextIDElectronicKey, NextIDRemotePD, NextIDLocalPD, NextIDCKey, NextKeyGroupHwGroup, NextCylinderHwGroup, NextCKeySecurityUID, 
        NextMasterCKeySecurityUID, NextSubMasterCKeySecurityUID)
   VALUES (@IDInstallation, @IDSystem, @NextIDMechanicalPosition, @NextIDMechanicalKey,   @NextIDCylinder, @NextIDKeyGroup,
        @NextIDElectronicKey, @NextIDRemotePD, @NextIDLocalPD, @NextIDCKey, @NextKeyGroupHwGroup, @NextCylinderHwGroup, @NextCKeySecurityUID, 
        @NextMasterCKeySecurityUID, @NextSubMasterCKeySecurityUID)
   END;";
            // ExecuteNonQuery hands back a task whose bool result becomes this method's result
            // once Wait returns.
            var task = DatabaseUtils.ExecuteNonQuery(connection, Query);
            task.Wait();
            return task.Result;

            #endregion
         }
         catch
         {
            // This is not required process.
            return false;
         }
      }
   }
}
