namespace DBSchemaUpdater.Plugins
{
    using DBSchemaUpdater.Utils.Misc;
    using DBSchemaUpdaterCommon;
    using System;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Adds the bootloader ID counter at schema version 0xc0 (192). This column must exist before
    /// GetNextIDBootloader is created at version 194.
    /// </summary>
    public class Update00192 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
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
                // NOT NULL with a default of 1 fills existing rows with 1, so the first ID handed
                // out is 1.
                string commandText = string.Format("ALTER TABLE {0} ADD NextIDBootloader INT NOT NULL DEFAULT 1;", DatabaseUtils.GetDBTableName("Counters"));
                var task = DatabaseUtils.ExecuteNonQuery(connection, commandText);
                // Waits so the result is known before the step returns.
                task.Wait();
                return task.Result;
            }
            catch
            {
                // Every failure, including a column that already exists, becomes false.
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
                return "Add the NextIDBootloader to the Counters Table";
            }
        }

        public override Guid ID
        {
            get
            {
                if (this._Guid == new Guid())
                {
                    // The ID is derived from the type name.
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
                // 0xc0 is 192.
                return 0xc0;
            }
        }
    }
}
