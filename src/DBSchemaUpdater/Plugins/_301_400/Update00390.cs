namespace DBSchemaUpdater.Plugins._301_400
{
   using System;

   using Utils.Misc;
   using DBSchemaUpdaterCommon;
   using Interfaces.Entities.AdminTool;

   /// <summary>
   /// Creates the company counters index
   /// </summary>
   public class Update00390 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
      public override string Description => "Creation of the companyCounters index";

      /// <summary>
      /// Database schema version
      /// </summary>
      public override int SchemaVersion => 390;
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

            // The unique index rejects a second row with the same AACompanyCode. It also fails to
            // build if the CompanyCounters table already holds duplicate codes or does not exist.
            string sqlCommand = $@"CREATE UNIQUE NONCLUSTERED INDEX [CompanyCounters_IND_AACompanyCode] ON {DatabaseUtils.GetDBTableName("CompanyCounters")} 
(
   [AACompanyCode] ASC
)WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, SORT_IN_TEMPDB = OFF, IGNORE_DUP_KEY = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY];";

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
