/*
 * Creates the stored procedure [installations].[GetInstallationNames] as schema version 10514; the
 * procedure lists every installation's ID and Name. The class repeats the shared plugin layout,
 * with a lazily cached ID and release date. Explicit interface members pass the Applied state to
 * the base class. ApplyUpdate checks the connection and waits for one CREATE PROCEDURE batch.
 */
using System;

using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10501_10600
{
    public class Update10514 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        Guid _Guid;
        public override Guid ID
        {
            get
            {
                // Derived once from this type's full name and cached. The default Guid value means
                // it has not been computed yet.
                if (_Guid == default(Guid)) _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Create Stored Procedure [installations].[GetInstallationNames]";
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
                return 10514;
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
                // Returns false, with no SQL sent, when the connection is not ready.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

                // The procedure returns all rows of Installations as ID and Name, sorted by ID
                // ascending. An empty table yields an empty result set.
                string _SqlCommand = "CREATE PROCEDURE [installations].[GetInstallationNames]\r\n" +
                                    "AS\r\n" +
                                    "BEGIN\r\n" +
                                    "   SET NOCOUNT ON;\r\n\r\n" +
                                    "    SELECT ID, Name From Installations ORDER BY ID\r\n\r\n" +
                                    "END;";

                var _Task = DatabaseUtils.ExecuteNonQuery(connection, _SqlCommand);
                // A blocking wait. A faulted task makes Wait throw, and the catch turns that into
                // false.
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
