/*
 * Redefines [cylinders].[GetNumCylindersByType] as schema step 251. For one installation and
 * system, the procedure counts dbo.Cylinders rows into six OUTPUT parameters according to the pair
 * of SideTypeA and SideTypeB values. ApplyUpdate checks the connection, sends the ALTER statement
 * through DatabaseUtils.ExecuteNonQuery, waits and returns the bool, or false if anything throws.
 */
using Interfaces.Entities.AdminTool;
using System;
using System.Windows;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._201_300
{
   public class Update00251 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      private Guid _Guid = new Guid();

      public override System.Guid ID
      {
         get
         {
            if (_Guid == new Guid())
            {
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
            }
            return _Guid;
         }
      }
      
      public override string Description
      {
         get { return "Edit Stored Procedure [cylinders].[GetNumCylindersByType] "; }
      }

      public override int SchemaVersion
      {
         get { return 251; }
      }

      private DateTime _ReleaseDateTime;
      public override System.DateTime ReleaseDateTime
      {
         get
         {
            if(_ReleaseDateTime == new DateTime())
            {
               _ReleaseDateTime = new DateTime(2014, 9, 5);
            }
            return _ReleaseDateTime;
         }
      }

      public IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      #region IDatabaseUpdatePlugin Members

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }

            // Each count is a separate filtered COUNT over the same installation and system.
            // Traced examples: A=3, B=0 counts as PureMech. A=3, B=4 counts as Mixed only, because
            // PureMech and PureElec exclude the other side being 4 or 3. A=4, B=4 counts as
            // PureElec, A=2, B=1 as PureKeyLess, A=1, B=1 as None, and A=0, B=0 as Unknown. Both
            // input parameters default to 0, while the caller must supply all six OUTPUT
            // parameters.
            string query = string.Format(@"ALTER PROCEDURE [cylinders].[GetNumCylindersByType]
 @IDInstallation int = 0,
 @IDSystem int = 0,
 @NumPureMech int OUTPUT,
 @NumPureElec int OUTPUT,
 @NumMixed int OUTPUT,
 @NumPureKeyLess int OUTPUT,
 @NumNone int OUTPUT,
 @NumUnknown int OUTPUT
AS
BEGIN
 SET NOCOUNT ON;
 SELECT @NumPureMech = (SELECT Count(*) FROM dbo.Cylinders 
    WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (((SideTypeA = 3) AND (SideTypeB != 4)) OR ((SideTypeB = 3) AND (SideTypeA != 4))));
 SELECT @NumPureElec = (SELECT Count(*) FROM dbo.Cylinders 
    WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (((SideTypeA = 4) AND (SideTypeB != 3)) OR ((SideTypeB = 4) AND (SideTypeA != 3)))); 
 SELECT @NumMixed = (SELECT Count(*) FROM dbo.Cylinders 
    WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (((SideTypeA = 3) AND (SideTypeB = 4)) OR ((SideTypeB = 3) AND (SideTypeA = 4))));
 SELECT @NumPureKeyLess = (SELECT Count(*) FROM dbo.Cylinders 
    WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (((SideTypeA = 2) AND (SideTypeB = 2)) 
        OR ((SideTypeA = 2) AND (SideTypeB = 1)) OR ((SideTypeA = 1) AND (SideTypeB = 2)) OR ((SideTypeA = 2) AND (SideTypeB = 0)) OR ((SideTypeA = 0) AND (SideTypeB = 2)))); 
 SELECT @NumNone = (SELECT Count(*) FROM dbo.Cylinders 
    WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND ((SideTypeA = 1) AND (SideTypeB = 1)));
 SELECT @NumUnknown = (SELECT Count(*) FROM dbo.Cylinders 
    WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND ((SideTypeA = 0) AND (SideTypeB = 0)));
END;");

            var getTask = DatabaseUtils.ExecuteNonQuery(connection, query);
            // Wait makes the update synchronous, and the task's bool is the step's result.
            getTask.Wait();
            return getTask.Result;
         }
         catch
         {
            // Exceptions are swallowed and reported as false.
            return false;
         }
      }

    

      #endregion
   }
}
