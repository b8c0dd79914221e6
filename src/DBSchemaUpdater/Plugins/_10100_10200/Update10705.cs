using System;
using System.Threading.Tasks;

using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10100_10200
{
    /// <summary>
    /// Implments IUpdatePlugin
    /// </summary>
    public class Update10705 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {

        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        /// <summary>
        /// returns the ID of this plugin
        /// </summary>
        public override Guid ID
        {
            get
            {
                // The ID is derived from the type name, not from the schema version.
                if (_Guid == default(Guid)) _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                return _Guid;
            }
        }

        /// <summary>
        /// returns the description of this plugin
        /// </summary>
        public override string Description
        {
            get
            {
                return "Create the stored procedure [downloaders].[GetElectronicProductAssignableDownloaders]";
            }
        }

        /// <summary>
        /// returns the schema number that this plugin updates
        /// </summary>
        public override int SchemaVersion
        {
            get
            {
                return 10705;
            }
        }

        /// <summary>
        /// returns in which date time this plugin was release
        /// </summary>
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime)) _ReleaseDateTime = new DateTime(2016, 02, 11);
                return _ReleaseDateTime;
            }
        }

        /// <summary>
        /// returns a clone of the current instance
        /// </summary>
        /// <returns></returns>
        public new Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
        {
            return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)MemberwiseClone();
        }

        /// <summary>
        /// applies the update plugin buss logic
        /// </summary>
        /// <param name="connection">an AdoDb connection opened object</param>
        /// <returns></returns>
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                //first seee if connection is compatible and if the connection is ready

                if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;


                // A plain CREATE, so it fails if the procedure already exists. It returns only
                // active, non-deleted rows with DownloaderType 2 for the given company code. The
                // company code defaults to 0 when omitted.
                string Script = @"CREATE PROCEDURE [downloaders].[GetElectronicProductAssignableDownloaders]
@AACompanyCode tinyint = 0
AS
BEGIN
SET NOCOUNT OFF;
   SELECT * FROM dbo.Downloaders WHERE (DownloaderType = 2) AND (Active = 1) AND (Deleted = 0) AND (AACompanyCode = @AACompanyCode) ORDER BY ID
END;";
                // Blocks until done; an exception or a failed execution gives false.
                var task = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, Script);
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
