/*
 * Schema step 10151 redefines [customization].[SetPickedFieldsByCollection] as an upsert that
 * reports affected rows. The procedure keys rows of dbo.PickedFields on the triple IDInstallation,
 * IDUser and IDCollection. It replaces FieldsInfo when a row with that triple exists and inserts a
 * new row otherwise. ApplyUpdate runs the ALTER and returns the task's boolean, or false on an
 * unready connection or any exception.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using CustomExceptions;

namespace DBSchemaUpdater.Plugins._10100_10200
{
   public class Update10151 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {      
      #region "IDatabaseUpdatePlugin Members" 
      
      Guid _Guid;
      public override Guid ID
      {
         get
         {
            if (_Guid == default(Guid))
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
            return "Allow stored procedure [customization].[SetPickedFieldsByCollection] to count updated records";
         }
      }

      public override int SchemaVersion
      {
         get { return 10151; }
      }

      DateTime _ReleaseDateTime;
      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
            {
               _ReleaseDateTime = new DateTime(2015, 8, 8);
            }
            return _ReleaseDateTime;
         }
      }

      public IDatabaseUpdatePlugin Clone()
      {
         // Shallow copy. The cached ID and release date are value-type fields, so the clone gets
         // its own copies of whatever was computed before cloning.
         return (IDatabaseUpdatePlugin)MemberwiseClone();         
      }
      
      #endregion
      #region Update database
      
      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               // The extra AND tests after WHEN MATCHED repeat the ON condition, so every matched
               // row passes them. With NOCOUNT OFF and a single matching row, the MERGE reports 1
               // either way: for example, 1 when the triple (3, 7, 12) already exists and is
               // updated, and 1 when it is new and inserted. A MERGE statement must end with a
               // semicolon, as it does here.
               string sqlScript = 
@"ALTER PROCEDURE [customization].[SetPickedFieldsByCollection] 
   @IDInstallation int = 0, 
   @IDUser int = 0,
   @IDCollection int = 0,
   @FieldsInfo varbinary(2000) = null
AS
BEGIN
   SET NOCOUNT OFF;
   MERGE dbo.PickedFields As Target      
   USING (SELECT @IDInstallation, @IDUser, @IDCollection) AS Source (IDInstallation, IDUser, IDCollection)
   ON (Target.IDInstallation = Source.IDInstallation AND Target.IDUser = Source.IDUser AND Target.IDCollection = Source.IDCollection)
   WHEN MATCHED 
      AND (Target.IDInstallation = @IDInstallation)
      AND (Target.IDUSer = @IDUser)
      AND (Target.IDCollection = @IDCollection)
      THEN
         UPDATE SET Target.FieldsInfo = @FieldsInfo
   WHEN NOT MATCHED THEN
      INSERT (IDInstallation, IDUser, IDCollection, FieldsInfo)
      VALUES (@IDInstallation, @IDUser, @IDCollection, @FieldsInfo);
END;";
               Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, sqlScript);
               task.Wait();              
               return task.Result;      
            }
         } 
         catch
         {
         }
         return false; 
      }

      #endregion Update database
   }
}
