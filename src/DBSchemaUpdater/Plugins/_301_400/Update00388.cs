namespace DBSchemaUpdater.Plugins._301_400
{
   using System;

   using Utils.Misc;
   using DBSchemaUpdaterCommon;
   using Interfaces.Entities.AdminTool;

   /// <summary>
   /// Creates the schema for the company counters
   /// </summary>
   public class Update00388 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
      #region Private properties
      private Guid m_Identifier;
      private DateTime m_ReleaseDateTime;
      #endregion

      #region Public properties
      /// <summary>
      /// Update ID
      /// </summary>
      public override Guid ID
      {
         get
         {
            if (this.m_Identifier == default(Guid))
            {
               m_Identifier = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
            }

            return this.m_Identifier;
         }
      }
      /// <summary>
      /// Plugin description
      /// </summary>
      public override string Description => "Create schema [companyCounters]";

      /// <summary>
      /// Database schema version
      /// </summary>
      public override int SchemaVersion => 388;
      /// <summary>
      /// Database release date
      /// </summary>
      public override DateTime ReleaseDateTime
      {
         get
         {
            if (this.m_ReleaseDateTime == default(DateTime))
            {
               m_ReleaseDateTime = new DateTime(2014, 11, 3);
            }

            return this.m_ReleaseDateTime;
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
      /// <param name="connection">The SQL connection</param>
      /// <returns>True, if success, false if not</returns>
      public override bool ApplyUpdate(object connection)
      {
         try
         {
            if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }

            // CREATE SCHEMA fails if the schema already exists, so this update cannot be repeated.
            // It is owned by dbo.
            string sqlCommand = @"CREATE SCHEMA [companyCounters] AUTHORIZATION [dbo];";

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
