namespace DBSchemaUpdater.Plugins
{
    using DBSchemaUpdater.Utils.Misc;
    using DBSchemaUpdaterCommon;
    using System;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Creates the CreateBootloader stored procedure at schema version 0xc3 (195). It needs the
    /// bootloaders schema from version 190 and the Bootloaders table from version 191.
    /// </summary>
    public class Update00195 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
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
                // The INSERT lists columns and values in the same order. Adding a column means
                // editing both lists together. The unique index from version 193 rejects a second
                // row with the same IDInstallation and ID. The caller supplies the ID, for example
                // from GetNextIDBootloader.
                string str = string.Format("CREATE PROCEDURE [bootloaders].[CreateBootloader]\r\n    @IDInstallation int,\r\n   @ID int,\r\n   @Name char(50), \r\n   @Notes text,\r\n   @BootloaderType tinyint,    \r\n    @Deleted bit,\r\n    @Active bit,    \r\n    @Assigned bit,\r\n    @Filename char(30),\r\n    @CreationInfo_Mode tinyint,\r\n    @CreationInfo_Username char(50),\r\n    @CreationInfo_DateTime smalldatetime,\r\n    @Version_Major int,\r\n    @Version_Minor int,\r\n    @Version_Stamp int\r\nAS     \r\nBEGIN\r\n    SET NOCOUNT ON;\r\n    INSERT INTO Bootloaders (IDInstallation, ID, BootloaderType, Name, Notes, Filename, Deleted, Active, Assigned, CreationInfo_Mode, CreationInfo_Username, \r\n            CreationInfo_DateTime, Version_Major, Version_Minor, Version_Stamp)\r\n    VALUES (@IDInstallation, @ID, @BootloaderType, @Name, @Notes, @Filename, @Deleted, @Active, @Assigned, @CreationInfo_Mode, @CreationInfo_Username, \r\n            @CreationInfo_DateTime, @Version_Major, @Version_Minor, @Version_Stamp)\r\nEND;", new object[0]);
                var task = DatabaseUtils.ExecuteNonQuery(connection, str);
                // Waits for completion so the step returns a definite result.
                task.Wait();
                return task.Result;
            }
            catch
            {
                // Every failure, including a duplicate procedure, comes back as false.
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
                return "Create Stored Procedure [bootloaders].[CreateBootloader]";
            }
        }

        public override Guid ID
        {
            get
            {
                if (this._Guid == new Guid())
                {
                    // The ID is stable because it comes from the type name.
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
                // 0xc3 is 195.
                return 0xc3;
            }
        }
    }
}
