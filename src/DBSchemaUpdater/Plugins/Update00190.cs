namespace DBSchemaUpdater.Plugins
{
    using DBSchemaUpdater.Utils.Misc;
    using DBSchemaUpdaterCommon;
    using System;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Creates the bootloaders schema at version 190. Every later bootloader procedure is created
    /// in this schema.
    /// </summary>
    public class Update00190 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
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
                // Run a second time, this statement fails because the schema already exists, and
                // the step reports false.
                string commandText = "CREATE SCHEMA [bootloaders] AUTHORIZATION [dbo];";
                var task = DatabaseUtils.ExecuteNonQuery(connection, commandText);
                // Waits for completion before returning the result.
                task.Wait();
                return task.Result;
            }
            catch
            {
                // Every exception is reported as false.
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
                return "Create schema [bootloaders]";
            }
        }

        public override Guid ID
        {
            get
            {
                if (this._Guid == new Guid())
                {
                    // The ID is derived from the type name, so it stays stable across runs.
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
                // Written in decimal, while the later steps use hex; 0xbf follows as 191.
                return 190;
            }
        }
    }
}
