/*
 * Schema step 10401 adds a unique index on the ID column of the Enrolments table. It follows the
 * same pattern as the sibling steps: cached metadata, applied state kept in the base class, and an
 * ApplyUpdate that checks the connection, runs one statement synchronously and reports success as
 * a bool.
 */
namespace DBSchemaUpdater.Plugins._10300_10400
{
    using System;

    using DBSchemaUpdaterCommon;

    using Interfaces.Entities.AdminTool;

    using Utils.Misc;

    public class Update10401 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;

        private DateTime _ReleaseDateTime;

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

        public override Guid ID
        {
            get
            {
                if (this._Guid == default(Guid))
                {
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }

                return this._Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Create index enrolments_ind_id on table enrolments. ";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 10401;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (this._ReleaseDateTime == default(DateTime))
                {
                    this._ReleaseDateTime = new DateTime(2015, 12, 18);
                }

                return this._ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            // MemberwiseClone copies every field shallowly, base-class fields included, so a clone
            // keeps any ID or date already cached.
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                var isConnectionReady = DatabaseUtils.IsConnectionReadyForExecuteACommand(connection);
                if (!isConnectionReady)
                {
                    return false;
                }

                // Needs the Enrolments table created by step 10400, so it must run after that
                // step. Because the index is unique, creating it fails if duplicate ID values are
                // already stored, and later inserts with a repeated ID are rejected.
                const string Command = @"CREATE UNIQUE NONCLUSTERED INDEX [Enrolments_IND_ID] ON [dbo].[Enrolments]
(
   [ID] ASC
)  ;";

                var executeNonQuery = DatabaseUtils.ExecuteNonQuery(connection, Command);
                // Blocking keeps the step synchronous; a faulted task rethrows on Wait and is
                // handled by the catch.
                executeNonQuery.Wait();
                return executeNonQuery.Result;
            }
            catch
            {
                return false;
            }
        }
    }
}
