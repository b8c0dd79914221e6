namespace DBSchemaUpdater.Plugins
{
    using DBSchemaUpdater.Utils.Misc;
    using DBSchemaUpdaterCommon;
    using System;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Creates CreateDownloader at schema version 0xb0 (176). It needs the downloaders schema and
    /// the Downloaders table to exist already.
    /// </summary>
    public class Update00176 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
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
                // The column list and the VALUES list follow the same order, so edit both
                // together. The caller supplies the ID. Parameters longer than their char size are
                // cut to fit.
                string str = string.Format("CREATE PROCEDURE [downloaders].[CreateDownloader]\r\n    @IDInstallation int,\r\n   @ID int,\r\n   @Name char(50), \r\n   @Notes text,\r\n   @DownloaderType tinyint,    \r\n    @Deleted bit,\r\n    @Active bit,    \r\n    @Assigned bit,\r\n    @Filename char(30),\r\n    @CreationInfo_Mode tinyint,\r\n    @CreationInfo_Username char(50),\r\n    @CreationInfo_DateTime smalldatetime,\r\n    @Version_Major int,\r\n    @Version_Minor int,\r\n    @Version_Stamp int\r\nAS     \r\nBEGIN\r\n    SET NOCOUNT ON;\r\n    INSERT INTO Downloaders (IDInstallation, ID, DownloaderType, Name, Notes, Filename, Deleted, Active, Assigned, CreationInfo_Mode, CreationInfo_Username, \r\n                CreationInfo_DateTime, Version_Major, Version_Minor, Version_Stamp)\r\n    VALUES (@IDInstallation, @ID, @DownloaderType, @Name, @Notes, @Filename, @Deleted, @Active, @Assigned, @CreationInfo_Mode, @CreationInfo_Username, \r\n                @CreationInfo_DateTime, @Version_Major, @Version_Minor, @Version_Stamp)\r\nEND;", new object[0]);
                var task = DatabaseUtils.ExecuteNonQuery(connection, str);
                // Waits so the step returns the final result.
                task.Wait();
                return task.Result;
            }
            catch
            {
                // Every exception, including an existing procedure, becomes false.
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
                return "Create Stored Procedure [downloaders].[CreateDownloader]";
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
                    this._ReleaseDateTime = new DateTime(2014, 8, 1);
                }
                return this._ReleaseDateTime;
            }
        }

        public override int SchemaVersion
        {
            get
            {
                // 0xb0 is 176.
                return 0xb0;
            }
        }
    }
}
