/*
 * Schema step 10152 redefines [aaKeys].[DeleteAAKey] so that its DELETE reports the affected-row
 * count. The procedure removes the AAKeys row with the given ID only when that row also belongs to
 * the given AACompanyCode. A matching ID under another company therefore gives a count of 0.
 * ApplyUpdate runs the ALTER, blocks on the task and returns its boolean, or false when the
 * connection is not ready or anything throws.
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
   public class Update10152 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
            return "Edit Stored Procedure [aaKeys].[DeleteAAKey] to return the number of rows affected";
         }
      }

      public override int SchemaVersion
      {
         get { return 10152; }
      }

      DateTime _ReleaseDateTime;
      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
            {
               _ReleaseDateTime = new DateTime(2015, 10, 1);
            }
            return _ReleaseDateTime;
         }
      }

      public IDatabaseUpdatePlugin Clone()
      {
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
               // @ID defaults to 0, so a call that passes only the company code deletes any rows
               // for that company whose ID is 0.
               string sqlScript = 
@"ALTER PROCEDURE [aaKeys].[DeleteAAKey]
@ID int = 0,
@AACompanyCode tinyint
AS
BEGIN
   SET NOCOUNT OFF;
    DELETE FROM AAKeys WHERE (ID = @ID) AND (AACompanyCode = @AACompanyCode)    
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
