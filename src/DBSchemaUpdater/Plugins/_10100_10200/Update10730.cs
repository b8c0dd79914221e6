/*
 * Adds the integer Features_DelayLockTime column to the ElectronicProducts table as one step of
 * the schema updater. The identity, description, schema version and release date come from
 * properties, and two of them are cached on first read. ApplyUpdate checks the connection, runs
 * the single ALTER TABLE statement and blocks until it finishes, turning any failure into false.
 * The Applied and AppliedDateTime state lives in the base class, and the explicit interface
 * members forward to it.
 */
using DBSchemaUpdaterCommon;
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._10100_10200
{
    public class Update10730 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    // Computed once per instance from the runtime type's full name, for example
                    // DBSchemaUpdater.Plugins._10100_10200.Update10730. Renaming the class or
                    // moving it to another namespace changes this input.
                    _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString());
                }

                return _Guid;
            }
        }

        private DateTime _ReleaseDateTime;
        /// <summary>
        /// General description of the plug-in.
        /// </summary>
        public override string Description
        {
            get
            {
                return "Alter Electronic Products table to Add the field Features_DelayLockTime field";
            }
        }

        /// <summary>
        /// The schema version this plugin cares about.
        /// </summary>
        public override int SchemaVersion
        {
            get { return 10730; }
        }

        /// <summary>
        /// Date when this plugin was released.
        /// </summary>
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2016, 3, 15);
                }

                return _ReleaseDateTime;
            }
        }

        public Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
        {
            return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }
                // NOT NULL with default(0) lets the column be added to a table that already holds
                // rows, and each existing row receives 0.
                string alterTableStatement = "ALTER TABLE ElectronicProducts Add Features_DelayLockTime Int Not null default(0);";
                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, alterTableStatement);
                // Wait blocks the caller. A faulted task throws here as an AggregateException,
                // which the catch below turns into false.
                task.Wait();
                return task.Result;
            }
            catch
            {
                return false;
            }
        }

        bool Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.Applied
        {
            get { return base.Applied; }
            set { base.Applied = value; }
        }

        DateTime Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.AppliedDateTime
        {
            get { return base.AppliedDateTime; }
            set { base.AppliedDateTime = value; }
        }
    }
}
