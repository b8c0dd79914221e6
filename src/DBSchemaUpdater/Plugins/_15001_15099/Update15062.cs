/*
 * Registers schema step 15062, which replaces the body of the SetSystemRestoreInfo procedure so
 * that it matches Systems rows by SystemNo against a CYMENEX parameter. The metadata properties
 * compute their values on the first read. ApplyUpdate returns false without running anything when
 * the connection is not ready; otherwise it executes the ALTER script and waits for the outcome.
 */
using System;
using System.Threading.Tasks;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._15001_15099
{
   public class Update15062 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      #region Members & Properties
      private Guid _Guid = Guid.Empty;
      public override Guid ID
      {
         get
         {
            if (_Guid == Guid.Empty)
            {
               // The ID is built from the DNS namespace constant and the full type name, then
               // cached in _Guid for later reads.
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
            }
            return _Guid;
         }
      }
      public override string Description
      { get { return "ALTER PROCEDURE [systems].[SetSystemRestoreInfo] to change id for CymeNex"; } }

      public override int SchemaVersion
      { get { return 15062; } }

      private DateTime _ReleaseDateTime = DateTime.MinValue;
      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == DateTime.MinValue)
            {
               // As with _Guid, MinValue serves as the unset marker, so this assignment runs only
               // on the first read.
               _ReleaseDateTime = new DateTime(2016, 10, 7);
            }
            return _ReleaseDateTime;
         }
      }



      #endregion

      public IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      public override bool ApplyUpdate(object connection)
      {
         // Check the connection
         try
         {
            if (DatabaseUtils.IsConnectionReadyForExecuteACommand(connection) == false)
            {
               return false;
            }


            // Each Systems row whose SystemNo equals @CYMENEX is updated. An unknown number updates
            // nothing, without error. The datetime default of null overwrites any stored request
            // time when the caller omits it, and the status default of 0 likewise resets the
            // status.
            string script = @"ALTER PROCEDURE [systems].[SetSystemRestoreInfo] 
   @CYMENEX char(15) = '',
   @RestoreInfo_RequestedDateTime datetime2 = null,
    @RestoreInfo_Status tinyint = 0
AS
BEGIN
   SET NOCOUNT OFF;
   UPDATE dbo.Systems SET 
      RestoreInfo_RequestedDateTime = @RestoreInfo_RequestedDateTime,
        RestoreInfo_Status = @RestoreInfo_Status
      WHERE (SystemNo = @CYMENEX)
END;";

            Task<bool> taskUpdate = DatabaseUtils.ExecuteNonQuery(connection, script);
            taskUpdate.Wait();

            // This is true only when ExecuteNonQuery reports success. ALTER PROCEDURE requires the
            // procedure to exist already, so on a database without it this step does not succeed.
            return taskUpdate.Result;


         }
         catch
         {
            return false;
         }
      }

   }
}
