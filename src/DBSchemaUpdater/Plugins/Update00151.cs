/*
 * Installs the stored procedure that inserts one LocalPDs row, taking every column as a parameter.
 * The CREATE PROCEDURE text is sent as a single batch, as T-SQL requires, because CREATE PROCEDURE
 * must be the first statement in its batch. Any failure, including the procedure already existing,
 * ends as a false return from ApplyUpdate.
 */
using DBSchemaUpdaterCommon;

using Interfaces.Entities.AdminTool;

using System;

namespace DBSchemaUpdater.Plugins
{
   public class Update00151 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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

      public override string Description => "Creation of the Stored Procedure [localPDs].[CreateLocalPD] ";

      public override int SchemaVersion => 151;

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

            // Callers may omit only the last three parameters: Lockings then defaults to 16,
            // SetupInfo_Setup to 0 and SetupInfo_DateTime to 1900-01-01. A Name longer than 100
            // characters is truncated by the varchar(100) parameter, and Label is space-padded to
            // 25 characters. An insert that repeats an (IDInstallation, IDSystem, ID) triple fails
            // because of the unique index from Update00148.
            string SQL = $@"CREATE PROCEDURE [localPDs].[CreateLocalPD]
    @IDInstallation int,
   @IDSystem int,
   @ID int,
   @Name varchar(100), 
   @Notes Text,
    @Label char(25),
   @LocalPDType tinyint,    
    @Deleted bit,
    @Pickmarked bit,    
    @PublicID1 int,
    @PublicID2 int,
    @PublicID3 int,
    @Lockings tinyint = 16,
    @SetupInfo_Setup bit = 0,
    @SetupInfo_DateTime DateTime2 = '1900-01-01 00:00:00'
AS     
BEGIN
    SET NOCOUNT ON;
    INSERT INTO LocalPDs (IDInstallation, IDSystem, ID, Name, Label, Notes, LocalPDType, Deleted, Pickmarked, 
        PublicID1, PublicID2, PublicID3, Lockings, SetupInfo_Setup, SetupInfo_DateTime)
   VALUES (@IDInstallation, @IDSystem, @ID, @Name, @Label, @Notes, @LocalPDType, @Deleted, @Pickmarked, 
        @PublicID1, @PublicID2, @PublicID3, @Lockings, @SetupInfo_Setup, @SetupInfo_DateTime)
END;";

            var result = connection.ExecuteNonQuery(SQL);
            result.Wait();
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
