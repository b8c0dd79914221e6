/*
 * Removes the column RequiredClientVersionControllerMessage from the Configuration table as the
 * update with schema version 10515. Like the other plugins, the class returns cached identity and
 * release metadata and forwards Applied state to DatabaseUpdatePluginBase. ApplyUpdate makes the
 * change with one blocking ALTER TABLE statement.
 */
using System;
using System.Linq;

using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10501_10600
{
    public class Update10515 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        Guid _Guid;
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid)) _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Drop the field RequiredClientVersionControllerMessage field from the Configuration table";
            }
        }

        bool IDatabaseUpdatePlugin.Applied
        {
            get
            {
                return base.Applied;
            }

            set
            {
                base.Applied = value;
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 10515;
            }
        }

        DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime)) _ReleaseDateTime = new DateTime(2015, 1, 28);
                return _ReleaseDateTime;
            }
        }

        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get
            {
                return base.AppliedDateTime;
            }

            set
            {
                base.AppliedDateTime = value;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // Returns false up front, sending nothing, when the connection is not ready.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

                // The procedures created by Update10512 and Update10513 refer to this column by
                // name in their bodies. SQL Server refuses DROP COLUMN while a constraint or index
                // depends on the column.
                string _SqlCommand = "ALTER TABLE Configuration DROP COLUMN RequiredClientVersionControllerMessage;";

                var _Task = DatabaseUtils.ExecuteNonQuery(connection, _SqlCommand);
                // Wait blocks until the ALTER finishes. Exceptions, including those from a faulted
                // task, are caught below and give false.
                _Task.Wait();

                return _Task.Result;
            }
            catch
            {
                return false;
            }
        }
    }
}
