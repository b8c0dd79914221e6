using System;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._10901_11000
{
   /// <summary>
   /// Class that implements the IDatabaseUpdatePlugin interface to create the Features_ExternalMemory field to the ElectronicProducts table.
   /// </summary>
   public class Update11092 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
         get { return @"Add the External Memory field to the electronic product table"; }
      }

      /// <summary>
      /// Gets the number of this Database Schema Version.
      /// </summary>
      /// <value>The Schema Version.</value>
      public override int SchemaVersion
      {
         get { return 11092; }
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
               this._ReleaseDateTime = new DateTime(2016, 7, 20);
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

            // NOT NULL with DEFAULT(0) lets the column be added to a table that already holds
            // rows, giving every existing product 0.
            var sql = @"ALTER TABLE ElectronicProducts Add Features_ExternalMemory TinyInt NOT NULL  DEFAULT(0);";
            // Procedures altered by updates 11093 and 11094 refer to this column, so this update
            // must run before them.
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
