using System;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._10901_11000
{
   /// <summary>
   /// Class that implements the IDatabaseUpdatePlugin interface to create the stored procedure [users].[SetUserHasReadEULA].
   /// </summary>
   public class Update11090 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      /// <summary>
      /// GUID to uniquely identify the update.
      /// </summary>
      private Guid _Guid;
      
      /// <summary>
      /// Date of the release when this update was performed.
      /// </summary>
      private DateTime _ReleaseDateTime;

      /// <summary>
      /// Gets the GUID to uniquely identify the update.
      /// </summary>
      /// <value>The Guid of the update.</value>
      public override Guid ID
      {
         get
         {
            // The ID is derived from the full type name, so renaming or moving this class changes
            // the ID of the update.
            if (this._Guid == default(Guid))
               this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
            return this._Guid;
         }
      }

      /// <summary>
      /// Gets the description of what is updating.
      /// </summary>
      /// <value>The description of the update.</value>
      public override string Description
      {
         get { return @"CREATE PROCEDURE [users].[SetUserHasReadEULA]"; }
      }

      /// <summary>
      /// Gets the number of this Database Schema Version.
      /// </summary>
      /// <value>The Schema Version.</value>
      public override int SchemaVersion
      {
         get { return 11090; }
      }

      /// <summary>
      /// Gets the date of the release when this update was performed.
      /// </summary>
      /// <value>Release date and time.</value>
      public override DateTime ReleaseDateTime
      {
         get
         {
            if (this._ReleaseDateTime == default(DateTime))
               this._ReleaseDateTime = new DateTime(2016, 7, 15);
            return this._ReleaseDateTime;
         }
      }

      public IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)this.MemberwiseClone();
      }

      /// <summary>
      /// Apply the Database update.
      /// </summary>
      /// <param name="connection">Database connection.</param>
      /// <returns><c>true</c> if the update is successful; otherwise, <c>false</c>.</returns>
      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
               return false;

            // The flag is only ever set to 1 here; this procedure never clears it.
            var sql = @"CREATE PROCEDURE [users].[SetUserHasReadEULA]
   @IDInstallation int = 0,
   @IDUser int = 0
AS
BEGIN
   SET NOCOUNT OFF;   
   UPDATE Users SET HasReadEULA = 1 where IDInstallation = @IDInstallation AND ID = @IDUser
END;";
            // CREATE fails if the procedure already exists, in which case this update returns
            // false.
            var task = DatabaseUtils.ExecuteNonQuery(connection, sql);
            task.Wait();
            return task.Result;
         }
         catch (Exception)
         {
            return false;
         }
      }
   }
}
