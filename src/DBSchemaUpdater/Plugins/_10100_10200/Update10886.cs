/*
 * Migration step that, on a ready connection, redefines [keyAccesses].[CreateKeyAccesses] as a
 * single-row INSERT into KeyAccesses. The new definition takes installation, system, key type, key
 * ID and a varbinary(max) Accesses value, and the step reports the outcome as a Boolean. The ID
 * and release date are computed on first read and cached in private fields.
 */
using Interfaces.Entities.AdminTool;
using System;
using System.Data.Common;
using System.Data.SqlClient;

namespace DBSchemaUpdater.Plugins._10100_10200
{
    using DBSchemaUpdaterCommon;
    using Interfaces.Entities.AdminTool;

    /// <summary>
    /// Step that replaces [keyAccesses].[CreateKeyAccesses]. ALTER needs the procedure to exist
    /// already; otherwise the step reports false.
    /// </summary>
    public class Update10886 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Cached step ID, where default(Guid) means not computed yet. It is filled from
        /// GuidUtils.Create with the DNS namespace value and this type's full name, so renaming or
        /// moving the class changes it.
        /// </summary>
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                    _Guid = DBSchemaUpdater.Utils.Misc.GuidUtils.Create(DBSchemaUpdater.Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());
                return _Guid;
            }
        }
        public override string Description
        {
            get
            {
                return "Alter the store procedures [keyAccesses].[CreateKeyAccesses]";
            }
        }
        public override int SchemaVersion
        {
            get
            {
                return 10886;
            }
        }

        /// <summary>
        /// Cached release date; default(DateTime) marks it as not yet set.
        /// </summary>
        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                    _ReleaseDateTime = new DateTime(2016, 4, 28);
                return _ReleaseDateTime;
            }
        }

        /// <summary>
        /// MemberwiseClone makes a shallow copy, so the copy starts with whatever ID and release
        /// date were already cached.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override Boolean ApplyUpdate(object connection)
        {
            try
            {
                // Nothing is sent to the server when this check fails.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;


                // Inserts exactly one KeyAccesses row per call. @Accesses has no default, so a
                // caller must always pass it. NOCOUNT OFF keeps the affected-row count, which
                // ADO.NET ExecuteNonQuery returns to the caller.
                var sCommand = @"ALTER PROCEDURE [keyAccesses].[CreateKeyAccesses]
   @IDInstallation int = 0,
   @IDSystem int = 0,
    @KeyType TinyInt = 0,
    @IDKey int = 0,
    @Accesses varBinary(max)
AS
BEGIN
   SET NOCOUNT OFF;
   INSERT INTO KeyAccesses 
        (IDInstallation, IDSystem, KeyType, IDKey, Accesses)
    VALUES 
        (@IDInstallation, @IDSystem, @KeyType, @IDKey, @Accesses);
END;";

                var task = DatabaseUtils.ExecuteNonQuery(connection, sCommand);
                // Waits synchronously for the command. Any error from the task is rethrown here
                // and ends in the catch.
                task.Wait();
                return task.Result;
            }
            catch
            {
                // The exception is dropped; a failing ALTER and a connection fault look the same
                // to the caller.
                return false;
            }
        }


    }
}
