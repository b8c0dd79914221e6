/*
 * Registers schema version 10902 as an update step that creates the
 * [keyAccesses].[SelectAllKeyAccessesByParentID] procedure. ApplyUpdate checks the connection
 * first, then sends the CREATE PROCEDURE text through DatabaseUtils.ExecuteNonQuery and blocks
 * until it completes, so the caller gets a plain bool. ID and ReleaseDateTime are computed on
 * first read and cached in private fields, which Clone copies along with the rest of the instance.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._10901_11000
{
    public class Update10902 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;

        public override Guid ID
        {
            get
            {
                // default(Guid) serves as the "not yet computed" marker; the input is the DNS
                // namespace value plus the full type name, so it is the same for every instance of
                // this class.
                if (_Guid == default(Guid))
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());

                return _Guid;
            }
        }

        public override string Description => "Create PROCEDURE [keyAccesses].[SelectAllKeyAccessesByParentID] ";

        public override int SchemaVersion => 10902;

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


                // The procedure returns all columns of dbo.KeyAccesses rows that match all four
                // parameters at once; each parameter defaults to 0, so an omitted argument filters
                // on 0 instead of being ignored.
                string Query = @"CREATE PROCEDURE [keyAccesses].[SelectAllKeyAccessesByParentID]
   @IDInstallation int = 0,
   @IDSystem int = 0,
    @KeyType TinyInt = 0,
    @ParentID int = 0
AS
BEGIN
   SET NOCOUNT ON;
   SELECT * FROM dbo.KeyAccesses WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (ParentID = @ParentID) AND (KeyType = @KeyType)
END;
";

                Task<bool> querytask = DatabaseUtils.ExecuteNonQuery(connection, Query);
                // Wait makes the update synchronous; a faulted task throws here and the catch
                // turns it into false.
                querytask.Wait();
                return querytask.Result;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
