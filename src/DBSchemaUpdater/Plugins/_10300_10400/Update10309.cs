/*
 * Changes the AlternativeMarking column of table ElectronicKeys to nvarchar(25) with a single
 * ALTER TABLE statement. The plugin reports schema version 10309 and caches ID and ReleaseDateTime
 * on first read. ApplyUpdate blocks on the execution and turns an unready connection or any
 * exception into false.
 */
using System;
using DBSchemaUpdater.Utils;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._10300_10400
{
    /// <summary>
    /// Change table dbo.ElectronicKeys -> AlternativeMarking to nvarchar(25)
    /// </summary>
    public class Update10309 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Private Properties

        /// <summary>
        /// Cache for ID, filled on the first read of the property.
        /// </summary>
        private Guid _Guid;

        private DateTime _ReleaseDateTime;

        #endregion Private Properties

        #region Public Properties

        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    // Keyed on GetType().ToString(), so a renamed class yields a different ID.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }

                return _Guid;
            }
        }

        public override string Description => "Change ElectronicKeys AlternativeMarking to nvarchar(25)";

        public override int SchemaVersion => 10309;

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2015, 11, 20);
                }

                return _ReleaseDateTime;
            }
        }

        #endregion Public Properties

        #region Public Methods

        public IDatabaseUpdatePlugin Clone()
        {
            // Copies the instance including any cached values.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // Unlike Marking's nchar(25) in Update10308, this column is variable-length, so
                // values keep their own length without padding. Existing values longer than 25
                // characters make the statement fail.
                const string query = @"ALTER TABLE ElectronicKeys ALTER COLUMN AlternativeMarking nvarchar(25);";

                var task = DatabaseUtils.ExecuteNonQuery(connection, query);
                // Blocks the caller until the statement completes.
                task.Wait();
                return task.Result;
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion Public Methods
    }
}
