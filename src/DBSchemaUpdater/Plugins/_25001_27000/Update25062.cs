/*
 * Adds a Features_KeyTimeResetAtEveryPOR bit column to ElectronicProducts; the procedure altered
 * in step 25063 inserts into this column. The properties identify this step as schema version
 * 25062. ApplyUpdate sends the single ALTER TABLE statement over a ready connection and returns
 * the result as a bool.
 */
using System;
using System.Windows;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._25001_27000
{
    public class Update25062: DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region member variables

        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        #endregion

        #region Properties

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
            get
            {
                return @"ALTER Table ElectronicProducts To Add Features_KeyTimeResetAtEveryPOR";
            }
        }
        public override int SchemaVersion
        {
            get
            {
                return 25062;
            }
        }
        /// <summary>
        /// The release time is created on first read and cached, with default(DateTime) meaning
        /// unset.
        /// </summary>
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2017, 3, 17);
                }
                return _ReleaseDateTime;
            }
        }

        #endregion


        #region Public Methods

        public IDatabaseUpdatePlugin Clone()
        {
            return MemberwiseClone() as IDatabaseUpdatePlugin;
        }


        #endregion

        #region Public Methods



        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // Without a ready connection, nothing is sent and the step reports false.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }
                // NOT NULL with DEFAULT 0 lets the column be added to a table that already has
                // rows; each existing row receives 0. A second run fails because the column
                // already exists, and the catch returns false.
                const string QUERY = @"ALTER TABLE ElectronicProducts ADD Features_KeyTimeResetAtEveryPOR bit not null default 0";
                var task = DatabaseUtils.ExecuteNonQuery(connection, QUERY);
                task.Wait();
                return task.Result;
            }
            catch
            {
                return false;
            }
        }
        #endregion
    }
}
