/*
 * Replaces the body of the stored procedure that saves a hand-out/in header. It is registered as
 * schema version 114. The new body inserts a header when none exists for the given installation
 * and ID, and otherwise updates only that header's notes. ApplyUpdate sends one ALTER PROCEDURE
 * batch, and a not-ready connection or any exception gives false.
 */
namespace DBSchemaUpdater.Plugins
{
   using DBSchemaUpdater.Utils.Misc;

   using System;

   using DBSchemaUpdaterCommon;

   using Interfaces.Entities.AdminTool;

   public class Update00114 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      #region Privates
      private Guid _Guid;
      private DateTime _ReleaseDateTime;
      #endregion

      #region Properties
      public override Guid ID
      {
         get
         {
            if (this._Guid == default(Guid))
            {
               this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
            }
            return this._Guid;
         }
      }

      public override string Description
      {
         get
         {
            return "Edit stored procedure [handOutInHeaders].[SetHandOutInHeader] to fix an issue";
         }
      }

      public override int SchemaVersion
      {
         get
         {
            return 114;
         }
      }

      public override DateTime ReleaseDateTime
      {
         get
         {
            if(this._ReleaseDateTime == default(DateTime))
            {
               this._ReleaseDateTime = new DateTime(2014, 7, 27);
            }
            return this._ReleaseDateTime;
         }
      }

      #endregion

      #region Methods

      /// <summary>
      /// The shallow copy includes the cached ID and release date.
      /// </summary>
      public new IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)this.MemberwiseClone();
      }

      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }
            // Every parameter has a default, so a call with no arguments targets installation 0,
            // ID 0. On an existing header only Notes changes and @IDKeyHolder is ignored. For
            // example, a call with key holder 7 on a header that holds 5 leaves 5 in place.
            string command = string.Format(@"ALTER PROCEDURE [handOutInHeaders].[SetHandOutInHeader]
   @IDInstallation int = 0,
   @ID int = 0,
   @IDKeyHolder int = 0,
   @Notes text = null
AS
BEGIN
   SET NOCOUNT ON;
   IF NOT EXISTS (SELECT [ID] FROM dbo.HandOutInHeaders WHERE [IDInstallation] = @IDInstallation AND [ID] = @ID) 
      BEGIN         
         INSERT INTO dbo.HandOutInHeaders (IDInstallation, ID, IDKeyHolder, Notes) 
         VALUES (@IDInstallation, @ID, @IDKeyHolder, @Notes)                              
      END
   ELSE
      BEGIN
         UPDATE dbo.HandOutInHeaders SET
         Notes = @Notes         
         WHERE (IDInstallation = @IDInstallation) AND (ID = @ID)
      END
END;");
            // The call blocks until the batch completes, so the next plugin never starts while
            // this one is still running.
            var task = DatabaseUtils.ExecuteNonQuery(connection, command);
            task.Wait();
            return task.Result;
         }
         catch
         {
            // swallow the exception. We are sure about this error... meaning we want to proceed...
            return false;
         }
      }
      #endregion
   }
}
