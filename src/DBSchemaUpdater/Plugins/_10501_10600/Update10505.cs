/*
 * Drops the stored procedure [resellers].[CreateReseller] as the update with schema version 10505.
 * Identity and metadata come from overridden properties, and the Applied flag and its timestamp
 * are forwarded to DatabaseUpdatePluginBase. ApplyUpdate checks the connection, sends one DROP
 * statement and blocks until it completes.
 */
using System;

using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10501_10600
{
    public class Update10505 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        Guid _Guid;
        public override Guid ID
        {
            get
            {
                // Computed on first read from the class's full type name and kept in _Guid, with
                // default(Guid) meaning not yet computed. Renaming or moving the class changes
                // this input.
                if (_Guid == default(Guid)) _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Drop Stored Procedure [resellers].[CreateReseller]";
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
                return 10505;
            }
        }

        DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime)) _ReleaseDateTime = new DateTime(2015, 1, 25);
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
                // Returns false without sending anything when the connection is not ready for a
                // command.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

                string _SqlCommand = "DROP PROCEDURE [resellers].[CreateReseller];";

                var _Task = DatabaseUtils.ExecuteNonQuery(connection, _SqlCommand);
                // Blocks until the statement finishes. A faulted task makes Wait throw, and the
                // catch below turns that into false.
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
