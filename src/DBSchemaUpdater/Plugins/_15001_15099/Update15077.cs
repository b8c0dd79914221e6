/*
 * Adds a stored procedure that inserts one row of key access data into KeyAccesses. The identifier
 * and release date are cached on first read. ApplyUpdate checks the connection, runs the script as
 * one command, waits for it and returns its result, turning exceptions into false.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._15001_15099
{
    public class Update15077 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region IDatabaseUpdatePlugin Members

        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                if (_Guid == new Guid())
                {
                    // The input is the namespace-qualified type name, so renaming or moving the
                    // class changes what is passed here.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "CREATE PROCEDURE [keyAccesses].[RestoreKeyAccessesFromBackup]";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 15077;
            }
        }


        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == new DateTime())
                {
                    _ReleaseDateTime = new DateTime(2016, 10, 10);
                }
                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        #endregion

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;
                // @Accesses has no default, so every call must supply it; the other five
                // parameters default to 0. ParentID is declared before Accesses but comes last in
                // the column list, and VALUES follows that column order.
                const string Command = @"CREATE PROCEDURE [keyAccesses].[RestoreKeyAccessesFromBackup]
   @IDInstallation int = 0,
   @IDSystem int = 0,
    @KeyType TinyInt = 0,
    @IDKey int = 0,
    @ParentID int = 0,
    @Accesses varBinary(max)
AS     
BEGIN
    SET NOCOUNT ON;
    INSERT INTO KeyAccesses 
        (IDInstallation, IDSystem, KeyType, IDKey, Accesses, ParentID)
    VALUES 
        (@IDInstallation, @IDSystem, @KeyType, @IDKey, @Accesses, @ParentID);
END;";

                var task = DatabaseUtils.ExecuteNonQuery(connection, Command);
                // Wait blocks until the command finishes; a faulted task throws into the catch,
                // which returns false.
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
