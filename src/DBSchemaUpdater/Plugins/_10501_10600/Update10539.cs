/*
 * Schema step 10539 replaces the body of [Sessions].[DeleteUserSessions]. The new body deletes
 * rows from dbo.Sessions either by user name or by the pair of installation and user ids. As in
 * the neighbouring steps, the ID and release date are computed on first read and cached.
 * ApplyUpdate sends the single ALTER statement and maps any failure to false.
 */
namespace DBSchemaUpdater.Plugins._10501_10600
{
    using System;
    using DBSchemaUpdater.Utils.Misc;
    using DBSchemaUpdaterCommon;
    using Interfaces.Entities.AdminTool;


    public class Update10539 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid = default(Guid);

        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }

                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Alter stored procedure [Sessions].[DeleteUserSessions]";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 10539;
            }
        }

        private DateTime _ReleaseDateTime = default(DateTime);
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2015, 2, 1);
                }

                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // Without a ready connection the procedure keeps its previous body and the step
                // returns false.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // ALTER requires the procedure to exist already. A non-null @Username takes
                // priority and the two ids are ignored; otherwise both ids must match. If a call
                // supplies no arguments, the filter becomes IDInstallation = -1 AND IDUser = -1.
                // NOCOUNT ON suppresses row count messages from the DELETE.
                string commandText = "ALTER PROCEDURE [Sessions].[DeleteUserSessions]\r\n" + 
"@Username nchar(50) = NULL,\r\n" + 
"@IDInstallation int = -1,\r\n" + 
"@IDUser int = -1\r\n" + 
"AS\r\n" + 
"BEGIN\r\n" + 
"   SET NOCOUNT ON;\r\n" + 
"   IF @Username IS NOT NULL  \r\n" + 
"      DELETE FROM dbo.Sessions WHERE (Username = @Username) \r\n" + 
"   ELSE\r\n" + 
"      DELETE FROM dbo.Sessions WHERE (IDInstallation = @IDInstallation) AND (IDUser = @IDUser) \r\n" + 
"END ;";

                var task = DatabaseUtils.ExecuteNonQuery(connection, commandText);
                // Synchronous wait: exceptions from the command are caught below and the step
                // returns false.
                task.Wait();

                return task.Result;
            }
            catch
            {
                return false;
            }
        }
    }
}
