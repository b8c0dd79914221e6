/*
 * Four schema update plugins, one per class, each adding a non-null UNIQUEIDENTIFIER column named
 * Guid to one table: Bootloaders, Installations, Downloaders or Firmwares. Every class has the
 * same shape. It has an ID computed on first read from its own runtime type name, a fixed
 * description, schema version and release date, and a shallow Clone. Its ApplyUpdate checks the
 * connection, runs one ALTER TABLE statement, blocks until it finishes and reports success as a
 * bool. The classes share no state, and each instance caches only its own ID and release date.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._15001_15099
{
    /// <summary>
    /// Bootloaders variant at version 20048; the three classes below differ from it only in table,
    /// description and version.
    /// </summary>
    public class Update20048 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Backing field for ID; it stays unset until the getter first runs and is copied as-is by
        /// Clone.
        /// </summary>
        private Guid _Guid;

        /// <summary>
        /// Derived from GuidUtils.DnsNamespace and the string GetType() returns for the runtime
        /// type, so a subclass would get an ID from its own name instead of this class's.
        /// </summary>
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

        public override string Description {get { return "Add the Guid field to the bootloaders table"; } }

        public override int SchemaVersion { get { return 20048; } }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                // The release date is built only on the first read and is returned from the field
                // after that.
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2016, 9, 30);
                }

                return _ReleaseDateTime;
            }
        }

        /// <summary>
        /// MemberwiseClone makes a shallow copy, so a clone taken after ID or ReleaseDateTime was
        /// read keeps the cached values, while one taken earlier fills its own on first read.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin) MemberwiseClone();
        }

        /// <summary>
        /// Returns true only when the connection check passes and the command task yields true;
        /// every other path returns false instead of throwing.
        /// </summary>
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // An unready connection ends the update before any SQL is sent.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // The DEFAULT is what lets a NOT NULL column be added to a table that already has
                // rows, because SQL Server fills each existing row with its own newid() value. If
                // the table already has a Guid column, the statement fails and the method returns
                // false.
                const string tsql = "ALTER TABLE Bootloaders Add Guid UNIQUEIDENTIFIER DEFAULT newid() NOT NULL";
                var task = DatabaseUtils.ExecuteNonQuery(connection, tsql);
                // Wait blocks the calling thread until the command completes; a faulted task
                // throws an AggregateException here, which the catch below turns into false.
                task.Wait();
                return task.Result;
            }
            catch
            {
                // Any exception from the check, the command or the wait is swallowed, so callers
                // learn only that the update failed, not why.
                return false;
            }
        }
    }

    /// <summary>
    /// Same pattern as Update20048, applied to the Installations table at version 15028.
    /// </summary>
    public class Update15028 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;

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

        public override string Description { get { return "Add the Guid field to the installations table"; } }

        public override int SchemaVersion { get { return 15028; } }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2016, 9, 30);
                }

                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin) MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // Existing Installations rows each receive a fresh newid() value through the
                // default, which the NOT NULL constraint needs.
                const string tsql = "ALTER TABLE Installations Add Guid UNIQUEIDENTIFIER DEFAULT newid() NOT NULL";
                var task = DatabaseUtils.ExecuteNonQuery(connection, tsql);
                task.Wait();
                return task.Result;
            }
            catch
            {
                return false;
            }
        }
    }

    /// <summary>
    /// Downloaders variant at version 15029.
    /// </summary>
    public class Update15029 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;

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

        public override string Description { get { return "Add the Guid field to the downloaders table"; } }

        public override int SchemaVersion { get { return 15029; } }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2016, 9, 30);
                }

                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin) MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // Fails, and so returns false, if Downloaders already has a Guid column, for
                // example when the plugin is applied twice.
                const string tsql = "ALTER TABLE Downloaders Add Guid UNIQUEIDENTIFIER DEFAULT newid() NOT NULL";
                var task = DatabaseUtils.ExecuteNonQuery(connection, tsql);
                task.Wait();
                return task.Result;
            }
            catch
            {
                return false;
            }
        }
    }

    /// <summary>
    /// Firmwares variant at version 15030.
    /// </summary>
    public class Update15030 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;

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

        public override string Description { get { return "Add the Guid field to the firmwares table"; } }

        public override int SchemaVersion {get { return 15030; } }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2016, 9, 30);
                }

                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin) MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // As above, DEFAULT newid() fills existing Firmwares rows so that NOT NULL holds
                // from the start.
                const string tsql = "ALTER TABLE Firmwares Add Guid UNIQUEIDENTIFIER DEFAULT newid() NOT NULL";
                var task = DatabaseUtils.ExecuteNonQuery(connection, tsql);
                task.Wait();
                return task.Result;
            }
            catch
            {
                return false;
            }
        }
    }
}
