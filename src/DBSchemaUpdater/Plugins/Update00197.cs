namespace DBSchemaUpdater.Plugins
{
    using DBSchemaUpdater.Utils.Misc;
    using DBSchemaUpdaterCommon;
    using System;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Creates the DeleteBootloader stored procedure. Its schema version of 0xc5 (197) matches the
    /// class number, and the bootloaders schema it names comes from the step at version 190.
    /// </summary>
    public class Update00197 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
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
                // Deletes only the row that matches both IDInstallation and ID. When no row
                // matches, the delete changes nothing and raises no error. The format call has no
                // arguments, so braces in the text would need escaping.
                string str = string.Format("CREATE PROCEDURE [bootloaders].[DeleteBootloader]\r\n   @IDInstallation int,\r\n   @ID int\r\nAS\r\nBEGIN\r\n   SET NOCOUNT ON;\r\n   DELETE FROM Bootloaders WHERE (IDInstallation = @IDInstallation AND ID = @ID)\r\nEND;", new object[0]);
                var task = DatabaseUtils.ExecuteNonQuery(connection, str);
                // Blocks until the command finishes, so the step reports a result rather than a
                // pending task.
                task.Wait();
                return task.Result;
            }
            catch
            {
                // Any exception counts as a failed step. The error detail is dropped.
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
                return "Create Stored Procedure [bootloaders].[DeleteBootloader]";
            }
        }

        public override Guid ID
        {
            get
            {
                // The ID is derived from the type name on first read. Renaming the class changes
                // the ID.
                if (this._Guid == new Guid())
                {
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
                // 0xc5 is 197.
                return 0xc5;
            }
        }
    }
}
