namespace DBSchemaUpdater.Plugins
{
    using DBSchemaUpdater.Utils.Misc;
    using DBSchemaUpdaterCommon;
    using System;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Creates UpdateDownloader at schema version 0xb1 (177). It runs after CreateDownloader at
    /// version 176.
    /// </summary>
    public class Update00177 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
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
                // The statement targets dbo.Downloaders by name. IDInstallation and ID are set to
                // the same values the WHERE clause matches, so the key stays unchanged. When no
                // row matches, nothing is updated and no error is raised.
                string str = string.Format("CREATE PROCEDURE [downloaders].[UpdateDownloader]\r\n   @IDInstallation int,\r\n   @ID int,\r\n   @Name char(50), \r\n   @Notes text,\r\n   @DownloaderType tinyint,    \r\n    @Deleted bit,\r\n    @Active bit,    \r\n    @Assigned bit,\r\n    @Filename char(30),\r\n    @CreationInfo_Mode tinyint,\r\n    @CreationInfo_Username char(50),\r\n    @CreationInfo_DateTime smalldatetime,\r\n    @Version_Major int,\r\n    @Version_Minor int,\r\n    @Version_Stamp int\r\nAS\r\nBEGIN\r\n   SET NOCOUNT ON;\r\n   UPDATE dbo.Downloaders SET \r\n      IDInstallation = @IDInstallation,\r\n      ID = @ID,\r\n      DownloaderType = @DownloaderType,\r\n      Name = @Name,\r\n      Notes = @Notes,\r\n      Filename = @Filename,\r\n      Deleted = @Deleted,\r\n      Active = @Active,\r\n      Assigned = @Assigned,\r\n      CreationInfo_Mode = @CreationInfo_Mode,\r\n      CreationInfo_Username = @CreationInfo_Username,\r\n      CreationInfo_DateTime = @CreationInfo_DateTime,\r\n      Version_Major = @Version_Major,\r\n      Version_Minor = @Version_Minor,\r\n      Version_Stamp = @Version_Stamp\r\n WHERE (IDInstallation = @IDInstallation AND ID = @ID)\r\nEND;", new object[0]);
                var task = DatabaseUtils.ExecuteNonQuery(connection, str);
                // Waits so the step reports a definite outcome.
                task.Wait();
                return task.Result;
            }
            catch
            {
                // Every exception becomes false.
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
                // The trailing space is part of the returned text.
                return "Create Stored Procedure [downloaders].[UpdateDownloader] ";
            }
        }

        public override Guid ID
        {
            get
            {
                if (this._Guid == new Guid())
                {
                    // The ID is built from the type name.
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
                // 0xb1 is 177.
                return 0xb1;
            }
        }
    }
}
