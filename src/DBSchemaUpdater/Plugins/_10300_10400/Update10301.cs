using DBSchemaUpdater.Utils.Misc;
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10300_10400
{
    /// <summary>
    /// Schema step 10301 sets Name on Downloaders to nvarchar(50). Values longer than 50 characters
    /// make the statement fail.
    /// </summary>
    public class Update10301 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Private fields

        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        #endregion

        #region IDatabaseUpdatePlugin Members

        /// <summary>
        ///   A unique ID. Type: GUID
        /// </summary>
        public override Guid ID => _Guid == default(Guid) ? _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString()) : _Guid;

        /// <summary>
        ///   Describe here the description of the upgrade. Type: String
        /// </summary>
        public override string Description => "Change Downloaders Name to nvarchar(50)";

        /// <summary>
        ///   Returns the number (Type: Integer) of the schema version to apply the update.
        /// </summary>
        public override int SchemaVersion => 10301;

        /// <summary>
        ///   Returns the DateTime of release of the version
        /// </summary>
        public override DateTime ReleaseDateTime => _ReleaseDateTime == default(DateTime) ? _ReleaseDateTime = new DateTime(2015, 11, 20) : _ReleaseDateTime;

        /// <summary>
        ///   Creates a copy of the present update.
        /// </summary>
        /// <returns></returns>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin) MemberwiseClone();
        }

        /// <summary>
        ///   Implements the process to update the database to the next version.
        /// </summary>
        /// <param name="connection">An open database connection</param>
        /// <returns>false is cannot make the upgrade</returns>
        public override bool ApplyUpdate(object connection)
        {
            // Errors are not rethrown. The step reports false instead.
            try
            {
                if (!connection.IsConnectionReadyForExecuteACommand()) return false;

                #region Do the update

                string SQL = "ALTER TABLE Downloaders ALTER COLUMN Name nvarchar(50);";
                var task = connection.ExecuteNonQuery(SQL);
                // Blocks until the server has executed the statement.
                task.Wait();
                return task.Result;

                #endregion
            }
            catch
            {
                return false;
            }
        }

        #endregion
    }
}
