/*
 * Creates a stored procedure that returns CompatibilityVersions rows for one installation type and
 * AACompanyCode. The metadata properties identify the step, and ApplyUpdate checks the connection
 * before running a single blocking CREATE PROCEDURE.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._201_300
{
    public class Update00275 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        #region Public Metadata Properties

        public override Guid ID
        {
            get
            {
                // Guid.Empty means not yet computed. The ID is built from the type's full name and
                // then kept.
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Add Stored Procedure [compatibilityVersions].[GetLastCompatibilityVersionByAACompanyCode] ";
            }
        }
        public override int SchemaVersion
        {
            get
            {
                return 275;
            }
        }
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 09, 22);
                }
                return _ReleaseDateTime;
            }
        }

        #endregion

        /// <summary>
        /// This is a shallow copy that includes the cached ID and date.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // Both parameters are tinyint and default to 0. Rows come back sorted by
                // SchemaVersion in descending order, so the first row has the highest schema
                // version. For example, with versions 240, 275 and 260 stored, 275 comes first. If
                // nothing matches, the result set is empty.
                string strCommand = String.Format(@"CREATE PROCEDURE [compatibilityVersions].[GetLastCompatibilityVersionByAACompanyCode]
@InstallationType tinyint = 0, 
@AACompanyCode tinyint = 0
AS
BEGIN
 SET NOCOUNT ON;
 SELECT * FROM dbo.CompatibilityVersions WHERE (InstallationType = @InstallationType) AND (AACompanyCode = @AACompanyCode) ORDER BY SchemaVersion DESC; 
END;");

                var resultTask = DatabaseUtils.ExecuteNonQuery(connection, strCommand);
                // Wait makes the call synchronous, and Result becomes the method's return value.
                resultTask.Wait();

                return resultTask.Result;
            }
            catch
            {
                // Every exception ends as false, with no further detail.
                return false;
            }
        }
    }
}
