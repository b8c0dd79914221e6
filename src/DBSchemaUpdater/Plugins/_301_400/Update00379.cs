namespace DBSchemaUpdater.Plugins._301_400
{
   using System;
   using Utils.Misc;
   using DBSchemaUpdaterCommon;
   using Interfaces.Entities.AdminTool;

   /// <summary>
   /// Adds the DCS_ID column to the Customers table, mirroring the Systems column added in schema
   /// version 373. Every existing row receives 0 through the default.
   /// </summary>
   public class Update00379 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      #region Private properties
      private Guid _Guid;
      private DateTime _ReleaseDateTime;
      #endregion

      #region Public properties
      /// <summary>
      /// Update ID
      /// </summary>
      public override Guid ID
      {
         get
         {
            if (this._Guid == default(Guid))
            {
               // The ID is derived from the type name, so every run yields the same value.
               // Renaming or moving the class changes the ID, and the update would then be treated
               // as a different plugin.
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
            }

            return this._Guid;
         }
      }

      /// <summary>
      /// Plugin description
      /// </summary>
      public override string Description => "Adding [DCS_ID] field to the Customers database";

      /// <summary>
      /// Database schema version
      /// </summary>
      public override int SchemaVersion => 379;
      /// <summary>
      /// Database release date
      /// </summary>
      public override DateTime ReleaseDateTime
      {
         get
         {
            if (this._ReleaseDateTime == default(DateTime))
            {
               _ReleaseDateTime = new DateTime(2014, 10, 24);
            }

            return this._ReleaseDateTime;
         }
      }
      #endregion

      #region Public methods 
      /// <summary>
      /// Clone this plugin object and converts it to an IDatabaseUpdatePlugin type.
      /// </summary>
      /// <returns>The new cloned object</returns>
      public IDatabaseUpdatePlugin Clone()
      {
         return (IDatabaseUpdatePlugin)MemberwiseClone();
      }

      /// <summary>
      /// Applies the database schema updates
      /// </summary>
      /// <returns>True, if success, false if not</returns>
      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }

            // NOT NULL is only accepted on an existing table because a default is supplied, so
            // existing rows are filled with 0. The statement fails if the column already exists,
            // so it can only run once.
            string sqlCommand = string.Format("ALTER TABLE " + DatabaseUtils.GetDBTableName("Customers") + " ADD DCS_ID int NOT NULL Default 0;");
            var result = DatabaseUtils.ExecuteNonQuery(connection, sqlCommand);
            // The work is run synchronously. A failure surfaces here and is turned into false by
            // the catch below.
            result.Wait();

            return result.Result;
         }
         catch
         {
            return false;
         }
      }
      #endregion
   }
}
