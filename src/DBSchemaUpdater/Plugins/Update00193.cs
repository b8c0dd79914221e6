namespace DBSchemaUpdater.Plugins
{
    using DBSchemaUpdater.Utils.Misc;
    using DBSchemaUpdaterCommon;
    using System;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Adds the unique index on Bootloaders at schema version 0xc1 (193). It must run after the
    /// table exists at version 191.
    /// </summary>
    public class Update00193 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        private Guid _Guid;

        private DateTime _ReleaseDateTime;

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }
                // The pair IDInstallation and ID must be unique. IGNORE_DUP_KEY = OFF makes a
                // duplicate insert fail instead of being skipped silently. Building the index also
                // fails if the table already holds duplicate pairs.
                string str = string.Format("CREATE UNIQUE NONCLUSTERED INDEX [Bootloaders_IND_IDInstallation_ID] ON [dbo].[Bootloaders] \r\n(\r\n   [IDInstallation] ASC,\r\n   [ID] ASC\r\n)WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, SORT_IN_TEMPDB = OFF, IGNORE_DUP_KEY = OFF, DROP_EXISTING = OFF, ONLINE = OFF, \r\n            ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY];", new object[0]);
                var task = DatabaseUtils.ExecuteNonQuery(connection, str);
                // Waits until the index is built before the step reports a result.
                task.Wait();
                return task.Result;
            }
            catch
            {
                // Every exception, including an existing index, becomes false.
                return false;
            }
        }

        public Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
        {
            return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)base.MemberwiseClone();
        }

        public override string Description
        {
            get
            {
                return "Create the Index for the Bootloaders table";
            }
        }

        public override Guid ID
        {
            get
            {
                if (this._Guid == new Guid())
                {
                    // The ID comes from the type name, so a rename changes it.
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, base.GetType().ToString());
                }
                return this._Guid;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (this._ReleaseDateTime == new DateTime())
                {
                    this._ReleaseDateTime = new DateTime(2014, 8, 5);
                }
                return this._ReleaseDateTime;
            }
        }

        public override int SchemaVersion
        {
            get
            {
                // 0xc1 is 193.
                return 0xc1;
            }
        }
    }
}
