/*
 * Installs the stored procedure that rewrites the editable columns of one LocalPDs row, found by
 * installation, system and ID. The procedure body has no BEGIN/END, so everything after AS up to
 * the end of the batch belongs to it. The C# side runs it through the same readiness check,
 * blocking execute and bool result as the other steps.
 */
using DBSchemaUpdaterCommon;

using Interfaces.Entities.AdminTool;

using System;

namespace DBSchemaUpdater.Plugins
{
   public class Update00152 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private Guid _Guid;
      public override Guid ID
      {
         get
         {
            if (_Guid == default(Guid)) _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());
            return _Guid;
         }
      }

      private DateTime _ReleaseDateTime;

      public override string Description => "Creation of the Stored Procedure [localPDs].[UpdateLocalPDByID] ";

      public override int SchemaVersion => 152;

      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime)) _ReleaseDateTime = new DateTime(2014, 7, 31);
            return _ReleaseDateTime;
         }
      }

      public IDatabaseUpdatePlugin Clone() => (IDatabaseUpdatePlugin)MemberwiseClone();

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!connection.IsConnectionReadyForExecuteACommand()) return false;

            // LocalPDType and the three PublicID columns are never changed by this procedure. If
            // Lockings, SetupInfo_Setup or SetupInfo_DateTime are omitted, the stored values are
            // overwritten with the defaults (16, 0, 1900-01-01) rather than kept. A key that
            // matches no row updates nothing and raises no error.
            string SQL = $@"CREATE PROCEDURE [localPDs].[UpdateLocalPDByID]
    @IDInstallation int,
   @IDSystem int,
   @ID int,
   @Name varchar(100), 
    @Label char(25),     
   @Notes Text,   
    @Deleted bit,
    @Pickmarked bit,    
    @Lockings tinyint = 16,
    @SetupInfo_Setup Bit = 0,
    @SetupInfo_DateTime datetime2 = '1900-01-01 00:00:00'    
AS     
    SET NOCOUNT ON;
    UPDATE dbo.LocalPDs SET 
        Name = @Name, 
        Label = @Label,
        Notes = @Notes, 
        Deleted = @Deleted, 
        Pickmarked = @Pickmarked,        
        Lockings = @Lockings,
        SetupInfo_Setup = @SetupInfo_Setup,
        SetupInfo_DateTime = @SetupInfo_DateTime        
WHERE (IDInstallation = @IDInstallation AND IDSystem = @IDSystem AND ID = @ID);";

            var result = connection.ExecuteNonQuery(SQL);
            result.Wait();
            // The task's bool result is returned as is, so success here means whatever
            // ExecuteNonQuery defines it to mean.
            return result.Result;
         }
         catch
         {
            return false;
         }
      }

      bool IDatabaseUpdatePlugin.Applied { get => Applied; set => Applied = value; }
      DateTime IDatabaseUpdatePlugin.AppliedDateTime { get => AppliedDateTime; set => AppliedDateTime = value; }
   }
}
