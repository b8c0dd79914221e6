/*
 * Plugin for schema version 589 that, in the Configuration table, replaces every DCSBaseURL value
 * equal to '/' with RTRIM('') and leaves all other values alone. It follows the shared plugin
 * flow: the connection is checked, one UPDATE runs synchronously, and any exception becomes false.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._501_600
{
    class Update00589 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Variables
        private Guid _Guid;
        private DateTime _ReleaseDateTime;
        #endregion

        #region Public Properties
        public override Guid ID
        {
            get
            {
                if(_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description { get { return "Alter Configuration table to delete DCSBaseURL if only has /"; } }

        public override int SchemaVersion { get { return 589; } }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2015, 1, 29);
                }
                return _ReleaseDateTime;
            }
        }
        #endregion

        #region Public Methods
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if(!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // The statement names the column DCSBaseURL, which version 590 renames, so this
                // update has to run before that one. Only rows whose value is exactly '/' are
                // changed.
                var updateStatement = @"UPDATE Configuration SET DCSBaseURL = (RTRIM('')) WHERE DCSBaseURL = '/'";

                var task = DatabaseUtils.ExecuteNonQuery(connection, updateStatement);
                // Wait blocks on the command, and a faulted task throws into the catch.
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
