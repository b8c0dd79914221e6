namespace DBSchemaUpdater.Plugins._301_400
{
   using System;
   using Utils.Misc;
   using DBSchemaUpdaterCommon;
   using Interfaces.Entities.AdminTool;

   /// <summary>
   /// Adds DCS_ID to Systems. This must run before versions 374 and 375, whose procedures reference
   /// the column.
   /// </summary>
   public class Update00373 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
               _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
            }

            return this._Guid;
         }
      }

      /// <summary>
      /// Plugin description
      /// </summary>
      public override string Description => "Adding [DCS_ID] field to the systems database";

      /// <summary>
      /// Database schema version
      /// </summary>
      public override int SchemaVersion => 373;
      /// <summary>
      /// Database release date
      /// </summary>
      public override DateTime ReleaseDateTime
      {
         get
         {
            if (this._ReleaseDateTime == default(DateTime))
            {
               _ReleaseDateTime = new DateTime(2014, 10, 23);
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

            // Existing rows receive 0 through the default. Running the update a second time fails
            // because the column already exists, and that failure is reported as false.
            string sqlCommand = string.Format("ALTER TABLE " + DatabaseUtils.GetDBTableName("Systems") + " ADD DCS_ID int NOT NULL Default 0;");
            var result = DatabaseUtils.ExecuteNonQuery(connection, sqlCommand);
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
