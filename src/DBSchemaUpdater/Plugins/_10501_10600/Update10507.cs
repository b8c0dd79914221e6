/*
 * Drops the stored procedure [aaKeys].[CreateAAKey] as the update with schema version 10507, using
 * the shared plugin shape. The identity and release date are cached, the Applied state is held by
 * DatabaseUpdatePluginBase, and a blocking ApplyUpdate sends one DROP statement.
 */
using System;

using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10501_10600
{
    public class Update10507 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        Guid _Guid;
        public override Guid ID
        {
            get
            {
                // Filled from the type's full name on first access and reused afterwards.
                // default(Guid) is the not-yet-set marker.
                if (_Guid == default(Guid)) _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Delete Stored Procedure [aaKeys].[CreateAAKey]";
            }
        }

        /// <summary>
        /// These explicit interface members only pass through to base.Applied and
        /// base.AppliedDateTime, so the state lives in the base class.
        /// </summary>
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
                return 10507;
            }
        }

        DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime)) _ReleaseDateTime = new DateTime(2015, 1, 26);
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
                // When the connection is not ready, the method returns false before any SQL is
                // sent.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

                string _SqlCommand = "DROP PROCEDURE [aaKeys].[CreateAAKey];";

                var _Task = DatabaseUtils.ExecuteNonQuery(connection, _SqlCommand);
                // A blocking wait. An exception from the task or from the check above ends in the
                // catch, which reports false.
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
