namespace DBSchemaUpdater.Plugins
{
    using DBSchemaUpdater.Utils.Misc;
    using DBSchemaUpdaterCommon;
    using System;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Creates the Bootloaders table at schema version 0xbf (191). It comes before the index and
    /// the stored procedures that use the table.
    /// </summary>
    public class Update00191 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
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
                // This table has no primary key; uniqueness comes from the index at version 193.
                // Only Name, Notes and Filename allow NULL. The char columns are fixed width and
                // padded with spaces. TEXTIMAGE_ON places the text column Notes in the PRIMARY
                // filegroup.
                string str = string.Format("CREATE TABLE {0} \r\n(\r\n   [IDInstallation] [int] NOT NULL,\r\n   [ID] [int] NOT NULL,\r\n   [BootloaderType] [tinyint] NOT NULL,\r\n   [Name] [char](50) NULL,\r\n   [Notes] [text] NULL,\r\n   [Filename] [char](30) NULL,\r\n   [Deleted] [bit] NOT NULL,\r\n   [Active] [bit] NOT NULL,\r\n   [Assigned] [bit] NOT NULL,\r\n   [CreationInfo_Mode] [tinyint] NOT NULL,\r\n   [CreationInfo_Username] [char](50) NOT NULL,\r\n   [CreationInfo_DateTime] [smalldatetime] NOT NULL,\r\n   [Version_Major] [int] NOT NULL,\r\n   [Version_Minor] [int] NOT NULL,\r\n   [Version_Stamp] [int] NOT NULL\r\n) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY];", DatabaseUtils.GetDBTableName("Bootloaders"));
                var task = DatabaseUtils.ExecuteNonQuery(connection, str);
                // Waits so a failed CREATE is reported as false.
                task.Wait();
                return task.Result;
            }
            catch
            {
                // Every exception, including a table that already exists, becomes false.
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
                return "Create the Bootloaders table";
            }
        }

        public override Guid ID
        {
            get
            {
                if (this._Guid == new Guid())
                {
                    // The ID comes from the type name.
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
                // 0xbf is 191.
                return 0xbf;
            }
        }
    }
}
