/*
 * Replaces the body of adminTool.SetPreSelectedElectronicProducts as schema step 642, so that it
 * writes seven electronic-product ID columns of Configuration for one company code. ApplyUpdate
 * checks the connection, sends a single ALTER PROCEDURE, waits on the task and returns its result.
 * Any exception becomes false. ID and ReleaseDateTime are computed on first read and cached in the
 * two private fields.
 */
using DataModel;
using System;
using System.Threading.Tasks;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._601_700
{
    using Utils = DBSchemaUpdater.Utils.Misc;
   public class Update00642 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      #region Private Fields

      private Guid _Guid;
      private DateTime _ReleaseDateTime;

      #endregion Private Fields

      #region Public Properties

      public override Guid ID
      {
         get
         {
            if (_Guid == default(Guid))
            {
               // The input is GetType().ToString(), which here is
               // "DBSchemaUpdater.Plugins._601_700.Update00642". This step's ID therefore differs
               // from the other steps' IDs only through the type name.
               _Guid = Utils.GuidUtils.Create(Utils.GuidUtils.DnsNamespace, GetType().ToString());
            }

            return _Guid;
         }
      }
      public override string Description { get { return "Alter the Stored PRocedure [adminTool.SetPreselectedElectronicProducts] with different changes at the same time"; } }
      public override Int32 SchemaVersion { get { return 642; } }
      public override DateTime ReleaseDateTime
      {
         get
         {
            if (_ReleaseDateTime == default(DateTime))
            {
               _ReleaseDateTime = new DateTime(2015, 3, 24);
            }

            return _ReleaseDateTime;
         }
      }
      #endregion Public Properties

      #region Public Methods

      public IDatabaseUpdatePlugin Clone()
      {
         return ((IDatabaseUpdatePlugin)base.MemberwiseClone());
      }
      public override Boolean ApplyUpdate(Object connection)
      {
         try
         {
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               // A connection that is not ready ends the step with false before the procedure is
               // touched.
               return false;
            }

            // Every ID parameter defaults to 0, so a caller that leaves one out overwrites that
            // stored product with 0 rather than keeping it. @AACompanyCode has no default, so it
            // is required. The UPDATE touches every Configuration row with that company code, and
            // none if no row matches.
            String sqlCommand = string.Format(@"ALTER PROCEDURE [adminTool].[SetPreSelectedElectronicProducts]
@AAKeyElectronicProductID int = 0,
@CLIQGo_KeyElectronicProductID int = 0,
@CLIQGo_CylinderElectronicProductID int = 0,
@CKeyElectronicProductID int = 0,
@DynamicKeyElectronicProductID int = 0,
@NormalKeyElectronicProductID int = 0,
@CylinderElectronicProductID int = 0,
@AACompanyCode tinyint
AS
BEGIN
   SET NOCOUNT ON;
   UPDATE Configuration SET 
        AAKeyElectronicProductID = @AAKeyElectronicProductID, 
        CLIQGo_KeyElectronicProductID = @CLIQGo_KeyElectronicProductID, 
        CLIQGo_CylinderElectronicProductID = @CLIQGo_CylinderElectronicProductID, 
        CKeyElectronicProductID = @CKeyElectronicProductID, 
        DynamicKeyElectronicProductID = @DynamicKeyElectronicProductID,
        NormalKeyElectronicProductID = @NormalKeyElectronicProductID,
        CylinderElectronicProductID = @CylinderElectronicProductID  
            WHERE AACompanyCode = @AACompanyCode;
END;");

            // A compile error in the new body surfaces here as a false result.
            Task<bool> executeNonQueryTask = DatabaseUtils.ExecuteNonQuery(connection, sqlCommand);
            // Wait blocks until the ALTER has run. An exception from the task arrives wrapped in
            // an AggregateException, which the catch below turns into false.
            executeNonQueryTask.Wait();

            return executeNonQueryTask.Result;
         }
         catch (Exception)
         {
            // This also covers a server error such as the procedure not existing, because ALTER
            // PROCEDURE cannot create it.
            return false;
         }
      }

      #endregion Public Methods
   }
}
