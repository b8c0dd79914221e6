namespace DBSchemaUpdater.Plugins
{
    using DBSchemaUpdater.Utils.Misc;
    using DBSchemaUpdaterCommon;
    using System;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Creates DeleteDownloader at schema version 0xb2 (178). It follows the update procedure at
    /// version 177.
    /// </summary>
    public class Update00178 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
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
                // Only the row matching both IDInstallation and ID is removed. When nothing
                // matches, the delete changes no rows and raises no error.
                string str = string.Format("CREATE PROCEDURE [downloaders].[DeleteDownloader]\r\n   @IDInstallation int,\r\n   @ID int\r\nAS\r\nBEGIN\r\n   SET NOCOUNT ON;\r\n   DELETE FROM Downloaders WHERE (IDInstallation = @IDInstallation AND ID = @ID)\r\nEND;", new object[0]);
                var task = DatabaseUtils.ExecuteNonQuery(connection, str);
                // Waits so a failure shows up in the returned value.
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
                return "Create Stored Procedure [downloaders].[DeleteDownloader]";
            }
        }

        public override Guid ID
        {
            get
            {
                if (this._Guid == new Guid())
                {
                    // The ID is derived from the type name, so a rename changes it.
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
                // 0xb2 is 178.
                return 0xb2;
            }
        }
    }
}
