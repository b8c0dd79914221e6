using System;
using System.Data.Common;
using System.Data.OleDb;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdater.Utils;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10100_10200
{
   /// <summary>
   /// Upgrade step that redefines [electronicProducts].[DeleteElectronicProduct] so that the DELETE
   /// reports how many rows it removed.
   /// </summary>
   public class Update10184 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {

      private Guid _Guid;
      private DateTime _ReleaseDateTime;
      /// <summary>
      /// A GUID that identifies this plugin
      /// </summary>
      public override Guid ID
      {
         get
         {
            // The ID is computed once and cached. A default Guid means it has not been computed
            // yet.
            if (_Guid == default(Guid))
            {
               // The ID is derived from the full type name, so it changes if the class is renamed
               // or moved.
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
            }
            return _Guid;
         }
      }

      /// <summary>
      /// A short description of the update plugin
      /// </summary>
      public override string Description
      {
         get { return "Edit Stored Procedure [electronicProducts].[DeleteElectronicProduct] to return the number of rows affected"; }
      }

      /// <summary>
      /// The database schema version that the update plugin produces
      /// </summary>
      public override int SchemaVersion
      {
         get { return 10184; }
      }

      /// <summary>
      /// The release date and time in UTC of the update plugin
      /// </summary>
      public override DateTime ReleaseDateTime
      {
         get
         {
            // The value is built on first read and cached after that.
            if (_ReleaseDateTime == default(DateTime))
            {
               _ReleaseDateTime = new DateTime(2015, 10, 15);
            }
            return _ReleaseDateTime;
         }
      }

      #region IDatabaseUpdatePlugin Members

      /// <summary>
      /// Clones the update plugin object. 
      /// </summary>
      /// <returns>A clone of the update plugin.</returns>
      public IDatabaseUpdatePlugin Clone()
      {
         // This is a shallow copy, so the cached fields are copied along with it.
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      /// <summary>
      /// Applies the database update logic
      /// </summary>
      /// <param name="connection">A connection object that can be used to interact with the database being updated</param>
      /// <returns>True if the update was applied successfully, false otherwise</returns>
      public override bool ApplyUpdate(object connection)
      {

         // Every failure, including one thrown by Wait, ends as a false return.
         try
         {
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }

            // With NOCOUNT OFF, callers see the number of rows deleted, which is 0 when no row
            // matches the installation and ID pair. ALTER requires that the procedure already
            // exists.
            const string SQLCmd =
@"ALTER PROCEDURE [electronicProducts].[DeleteElectronicProduct]
   @IDInstallation int,
   @ID int
AS
BEGIN
   SET NOCOUNT OFF;
   DELETE FROM ElectronicProducts WHERE (IDInstallation = @IDInstallation AND ID = @ID)
END;";

            var Result = DatabaseUtils.ExecuteNonQuery(connection, SQLCmd);
            // Blocks until the command finishes, so the step completes synchronously.
            Result.Wait();
            return Result.Result;
         }
         catch
         {
            return false;
         }

      }
      #endregion

      #region Constructors
      /// <summary>
      /// Constructor for creating an object from the Update10184 class
      /// </summary>
      public Update10184() : base() { }
      #endregion

      #region IDatabaseUpdatePlugin Members


      /// <summary>
      /// Forwards to the base class so both views share one flag.
      /// </summary>
      bool IDatabaseUpdatePlugin.Applied
      {
         get
         {
            return base.Applied;
         }
         set
         {
            base.Applied = value;
         }
      }

      /// <summary>
      /// Forwards to the base class so both views share one timestamp.
      /// </summary>
      DateTime IDatabaseUpdatePlugin.AppliedDateTime
      {
         get
         {
            return base.AppliedDateTime;
         }
         set
         {
            base.AppliedDateTime = value;
         }
      }
      #endregion
   }
}
