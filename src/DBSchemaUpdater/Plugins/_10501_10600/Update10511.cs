#region Using Directives

using DBSchemaUpdater.Utils.Misc;
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

#endregion

namespace DBSchemaUpdater.Plugins._10501_10600
{
    /// <summary>
    /// Schema step 10511 adds two required client version columns with a '1.0.0' default, plus a
    /// nullable message column. The NOT NULL DEFAULT fills existing rows.
    /// </summary>
    public class Update10511 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
        public override string Description => "Add the fields to the configuration table to get the versions of the program that client application must use";

        /// <summary>
        ///   Returns the number (Type: Integer) of the schema version to apply the update.
        /// </summary>
        public override int SchemaVersion => 10511;

        /// <summary>
        ///   Returns the DateTime of release of the version
        /// </summary>
        public override DateTime ReleaseDateTime => _ReleaseDateTime == default(DateTime) ? _ReleaseDateTime = new DateTime(2015, 1, 27) : _ReleaseDateTime;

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
            // A second run fails on the duplicate columns and returns false.
            try
            {
                if (!connection.IsConnectionReadyForExecuteACommand()) return false;

                #region Do the update

                // char(8) pads '1.0.0' with trailing spaces, so readers may need to trim. Versions
                // longer than 8 characters do not fit.
                string SQL = @"ALTER TABLE Configuration Add CLIQExpressRequiredClientVersion char(8) NOT NULL DEFAULT '1.0.0', 
                                CLIQFactoryRequiredClientVersion char(8) NOT NULL DEFAULT '1.0.0', RequiredClientVersionControllerMessage nvarchar(2000);";
                var task = connection.ExecuteNonQuery(SQL);
                // Blocks until the columns exist.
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
