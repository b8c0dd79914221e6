/*
 * Registers a schema update that creates a stored procedure returning the Bootloaders rows for one
 * major version and one installation, newest minor version first. The ID and the release date are
 * computed the first time they are read and then kept in fields. ApplyUpdate checks the
 * connection, runs one SQL batch synchronously and reports the outcome as a bool.
 */
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._201_300
{
    public class Update00245 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        /// <summary>
        /// Computed on first read from the DNS namespace and the full type name, then cached. An
        /// empty Guid marks the value as not yet computed.
        /// </summary>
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
            get { return "Creation of the Stored Procedure [bootloaders].[GetLastMinorVersionByMajorVersion] "; }
        }

        public override int SchemaVersion
        {
            get { return 245; }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 8, 14);
                }
                return _ReleaseDateTime;
            }
        }

        /// <summary>
        /// MemberwiseClone makes a shallow copy, so the copy keeps any ID and release date already
        /// cached.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)base.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // Because of ORDER BY Version_Minor DESC, the first row returned has the highest
                // minor version: stored minors 1, 4 and 2 come back as 4, 2, 1. CREATE fails if
                // the procedure already exists, and the method then returns false.
                string sql = string.Format(@"CREATE PROCEDURE [bootloaders].[GetLastMinorVersionByMajorVersion]
    @Version_Major int,
    @IDInstallation tinyint
AS
BEGIN
   SET NOCOUNT ON;
   SELECT * FROM Bootloaders WHERE (Version_Major = @Version_Major) AND (IDInstallation = @IDInstallation) ORDER BY Version_Minor DESC;
END;");

                var task = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, sql);
                // Wait blocks until the batch ends. A failure comes out as an exception, which the
                // empty catch turns into a false result.
                task.Wait();
                return task.Result;
            }
            catch
            {
            }
            return false;
        }
    }
}
