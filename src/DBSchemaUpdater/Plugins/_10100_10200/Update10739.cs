/*
 * Registers schema update 10739, which drops the table ElectronicProductsBinaryData along with
 * every row in it. ApplyUpdate checks that the connection is ready, runs the DROP synchronously
 * and returns false on any exception.
 */
using DBSchemaUpdater.Utils.Misc;
using System;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
namespace DBSchemaUpdater.Plugins._10100_10200
{
    public class Update10739 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Private Fields

        private Guid _Guid = default (Guid);
        private DateTime _ReleaseDateTime = default(DateTime);

        #endregion Private Fields

        #region Public Properties

        /// <summary>
        /// Gets a unique identifier for the plugin.
        /// </summary>
        public override Guid ID
        {
            get
            {
                if (_Guid == default (Guid))
                {
                    // The GUID is derived from the runtime type's full name and cached, so later
                    // reads return the same value without recomputing.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get { return "Drop table ElectronicProductsBinaryData"; }
        }

        public override int SchemaVersion
        {
            get { return 10739; }
        }
        /// <summary>
        /// Gets a with the plugin release date and time
        /// </summary>
        public override DateTime ReleaseDateTime
        {
            get
            {
                // The release date is fixed; the field only caches it after the first read.
                if (_ReleaseDateTime == default(DateTime))
                    _ReleaseDateTime = new DateTime(2016, 3, 17);
                return _ReleaseDateTime;
            }
        }
        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Shallow copy, so any cached ID or release date goes with the clone.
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

                // The table must exist when this runs. On a second run there is nothing to drop
                // and the statement fails, and this plugin cannot bring back the removed data.
                string commandText = @"DROP Table ElectronicProductsBinaryData;";
                var t = DatabaseUtils.ExecuteNonQuery(connection, commandText);
                t.Wait();
                return t.Result;
            }
            catch
            {
                return false;
            }
        }

        #endregion Public Methods
    }
}
