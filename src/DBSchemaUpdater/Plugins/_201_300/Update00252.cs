/*
 * Creates procedure [users].[GetUsersByType] as schema step 252; it returns all columns of the
 * dbo.Users rows that match an installation and a user type, and both parameters default to 0.
 * ApplyUpdate checks the connection, runs the CREATE through DatabaseUtils.ExecuteNonQuery, waits
 * and returns the bool.
 */
using Interfaces.Entities.AdminTool;
using System;
using System.Windows;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._201_300
{
   public class Update00252 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
         get { return "Add Stored Procedure [users].[GetUsersByType] "; }
      }

      public override int SchemaVersion
      {
         get { return 252; }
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

            // This is CREATE, not ALTER: the [users] schema must exist and the procedure must not.
            // A second run is therefore rejected by the server and ends as false or as whatever
            // ExecuteNonQuery reports.
            string query = string.Format(@"CREATE PROCEDURE [users].[GetUsersByType]
 @IDInstallation int = 0,
 @UserType tinyint = 0
AS
BEGIN
 SET NOCOUNT ON;
 SELECT * FROM dbo.Users WHERE (IDInstallation = @IDInstallation) AND (UserType = @UserType); 
END;");

            var getTask = DatabaseUtils.ExecuteNonQuery(connection, query);
            getTask.Wait();
            return getTask.Result;
         }
         catch
         {
            // Every exception becomes false, including the AggregateException that Wait throws for
            // a faulted task.
            return false;
         }
      }

    

      #endregion
   }
}
