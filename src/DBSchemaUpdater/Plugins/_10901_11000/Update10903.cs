/*
 * Registers schema version 10903, which redefines [keyAccesses].[UpdateKeyAccessesByID] through
 * ALTER PROCEDURE. ApplyUpdate returns false when the connection isn't ready, otherwise it runs
 * the script synchronously and passes on the bool from DatabaseUtils.ExecuteNonQuery.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._10901_11000
{
    public class Update10903 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;

        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());

                return _Guid;
            }
        }

        public override string Description => "Alter PROCEDURE [keyAccesses].[UpdateKeyAccessesByID] delete parameter";

        public override int SchemaVersion => 10903;

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                    _ReleaseDateTime = new DateTime(2016, 05, 03);

                return _ReleaseDateTime;
            }
        }

        /// <summary>
        /// MemberwiseClone makes a shallow copy, so a clone keeps any ID or release date already
        /// cached in the source instance.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;


                // ALTER requires the procedure to exist already. The new body writes @Accesses
                // only into rows matching installation, system, key type and key ID; @Accesses has
                // no default, so callers must always pass it. NOCOUNT is OFF, so the affected-row
                // count is sent back to the caller.
                string Query = @"ALTER PROCEDURE [keyAccesses].[UpdateKeyAccessesByID]
   @IDInstallation int = 0,
   @IDSystem int = 0,
    @KeyType TinyInt = 0,
    @IDKey int = 0,
    @Accesses varBinary(max)
AS
BEGIN
   SET NOCOUNT OFF;
   UPDATE KeyAccesses SET Accesses = @Accesses WHERE
        (@IDInstallation = IDInstallation AND IDSystem = @IDSystem AND KeyType = @KeyType AND IDKey = @IDKey);
END;
";

                Task<bool> querytask = DatabaseUtils.ExecuteNonQuery(connection, Query);
                querytask.Wait();
                return querytask.Result;
            }
            catch (Exception)
            {
                // Any exception, including one raised by Wait, is swallowed and reported only as
                // false.
                return false;
            }
        }
    }
}
