using System;
using System.Threading.Tasks;

using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10100_10200
{
    /// <summary>
    /// Implments IUpdatePlugin
    /// </summary>
    public class Update10706 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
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
                // The ID is stable only while the class keeps its full type name.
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
                return "Delete the stored procedure [downloaders].[GetDownloadersByType]";
            }
        }

        /// <summary>
        /// returns the schema number that this plugin updates
        /// </summary>
        public override int SchemaVersion
        {
            get
            {
                return 10706;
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


                // A plain DROP with no existence check, so running this on a database without the
                // procedure throws and the step returns false.
                string Script = @"DROP PROCEDURE [downloaders].[GetDownloadersByType];";
                // The step's success depends only on whether the drop executed.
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
