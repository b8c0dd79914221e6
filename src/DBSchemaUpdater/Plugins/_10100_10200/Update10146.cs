/*
 * Creates the [configuration].[UpdateCYMENEXPadding] procedure as schema step 10146, using the
 * same check, execute, wait flow as the other steps here. The procedure takes two tinyint
 * parameters and sets the CYMENEXPadding column on every Configuration row whose AACompanyCode
 * matches. ApplyUpdate returns false without running anything when the connection is not ready,
 * and also returns false when execution throws.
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
   /// <summary>
   /// Second half of moving UpdateCYMENEXPadding: this step recreates the procedure in [configuration]
   /// after 10145 has dropped the [adminTool] copy.
   /// </summary>
   public class Update10146 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
            return "Rename stored procedure UpdateCYMENEXPadding from [adminTool] to [configuration]- Step 2";
         }
      }

      public override int SchemaVersion
      {
         get { return 10146; }
      }

      DateTime _ReleaseDateTime;
      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
            {
               _ReleaseDateTime = new DateTime(2015, 8, 5);
            }
            return _ReleaseDateTime;
         }
      }

      /// <summary>
      /// MemberwiseClone copies the cached ID and release date fields, so a clone reports the same
      /// values without computing them again.
      /// </summary>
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
               // CREATE fails if a procedure with this name already exists in [configuration], so
               // running this step a second time surfaces as false. SET NOCOUNT ON here suppresses
               // row-count messages; 10148 later switches it off.
               string sqlScript = 
@"CREATE PROCEDURE [configuration].[UpdateCYMENEXPadding]
   @CYMENEXPadding tinyint,
    @AACompanyCode tinyint
AS
BEGIN
   SET NOCOUNT ON;
   UPDATE Configuration SET CYMENEXPadding = @CYMENEXPadding WHERE @AACompanyCode = AACompanyCode;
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
