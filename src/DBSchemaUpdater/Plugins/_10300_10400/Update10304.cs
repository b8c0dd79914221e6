#region Using Directives

using DBSchemaUpdater.Utils.Misc;
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

#endregion

namespace DBSchemaUpdater.Plugins._10300_10400
{
    /// <summary>
    /// Schema step 10304 makes CreationInfo_Username on Downloaders nvarchar(50) NOT NULL. The
    /// ALTER fails if any existing row still holds NULL in that column, and ApplyUpdate then
    /// returns false.
    /// </summary>
    public class Update10304 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
        public override string Description => "Change Downloaders CreationInfo_Username to nvarchar(50) Not Null";

        /// <summary>
        ///   Returns the number (Type: Integer) of the schema version to apply the update.
        /// </summary>
        public override int SchemaVersion => 10304;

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
            // Any exception, including one wrapped by the task, ends up as a plain false with no
            // detail.
            try
            {
                if (!connection.IsConnectionReadyForExecuteACommand()) return false;

                #region Do the update

                string SQL = "ALTER TABLE Downloaders ALTER COLUMN CreationInfo_Username nvarchar(50) Not Null;";
                var task = connection.ExecuteNonQuery(SQL);
                // Blocks until the command finishes, so the step is done before the next version
                // runs.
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
