namespace DBSchemaUpdater.Plugins
{
    using DBSchemaUpdater.Utils.Misc;
    using DBSchemaUpdaterCommon;
    using System;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Creates the UpdateBootloader stored procedure at schema version 0xc4 (196). It relies on the
    /// Bootloaders table from version 191 and the bootloaders schema from version 190.
    /// </summary>
    public class Update00196 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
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
                // The UPDATE targets dbo.Bootloaders by name instead of the name from
                // GetDBTableName. It also rewrites IDInstallation and ID with the same values used
                // in the WHERE clause, so the key never changes. A parameter longer than its char
                // size is cut to fit that size.
                string str = string.Format("CREATE PROCEDURE [bootloaders].[UpdateBootloader]\r\n   @IDInstallation int,\r\n   @ID int,\r\n   @Name char(50), \r\n   @Notes text,\r\n   @BootloaderType tinyint,    \r\n    @Deleted bit,\r\n    @Active bit,    \r\n    @Assigned bit,\r\n    @Filename char(30),\r\n    @CreationInfo_Mode tinyint,\r\n    @CreationInfo_Username char(50),\r\n    @CreationInfo_DateTime smalldatetime,\r\n    @Version_Major int,\r\n    @Version_Minor int,\r\n    @Version_Stamp int\r\nAS\r\nBEGIN\r\n   SET NOCOUNT ON;\r\n   UPDATE dbo.Bootloaders SET \r\n      IDInstallation = @IDInstallation,\r\n      ID = @ID,\r\n      BootloaderType = @BootloaderType,\r\n      Name = @Name,\r\n      Notes = @Notes,\r\n      Filename = @Filename,\r\n      Deleted = @Deleted,\r\n      Active = @Active,\r\n      Assigned = @Assigned,\r\n      CreationInfo_Mode = @CreationInfo_Mode,\r\n      CreationInfo_Username = @CreationInfo_Username,\r\n      CreationInfo_DateTime = @CreationInfo_DateTime,\r\n      Version_Major = @Version_Major,\r\n      Version_Minor = @Version_Minor,\r\n      Version_Stamp = @Version_Stamp\r\n WHERE (IDInstallation = @IDInstallation AND ID = @ID)\r\nEND;", new object[0]);
                var task = DatabaseUtils.ExecuteNonQuery(connection, str);
                // Waits so the boolean result is final before it is returned.
                task.Wait();
                return task.Result;
            }
            catch
            {
                // Swallows every exception, including one for a procedure that already exists, and
                // reports failure.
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
                return "Create Stored Procedure [bootloaders].[UpdateBootloader] ";
            }
        }

        public override Guid ID
        {
            get
            {
                if (this._Guid == new Guid())
                {
                    // The ID is built from the type name, so it stays the same across runs as long
                    // as the class keeps its name.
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
                // 0xc4 is 196.
                return 0xc4;
            }
        }
    }
}
