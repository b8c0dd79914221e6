/*
 * Creates the [cKeys] schema, owned by dbo, in which Update00166 later places the
 * [cKeys].[CreateCKey] procedure. ApplyUpdate verifies the connection, sends the single CREATE
 * SCHEMA statement, waits for it and returns its Boolean result; any exception is returned as
 * false.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins
{
    /// <summary>
    /// Create schema [cKeys]
    /// </summary>
    public class Update00161 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Private Fields

        private Guid _Guid = default(Guid);
        private DateTime _ReleaseDateTime = default(DateTime);
        #endregion Private Fields

        #region Public Properties

        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    // First read derives the GUID from GuidUtils.DnsNamespace and the
                    // namespace-qualified class name; later reads return the cached value.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }

                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return @"Create schema [cKeys]";
            }
        }

        public override Int32 SchemaVersion
        {
            get
            {
                return 161;
            }
        }


        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 8, 1);
                }

                return _ReleaseDateTime;
            }
        }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// MemberwiseClone copies both cached fields, so the clone reports the same ID without
        /// computing it again.
        /// </summary>
        public new IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        #endregion Public Methods

        #region Public Methods

        public override Boolean ApplyUpdate(Object connection)
        {
            try
            {
                if (!connection.IsConnectionReadyForExecuteACommand())
                {
                    return false;
                }

                // CREATE SCHEMA has to be the first statement of its batch, which is why it is
                // sent alone; running it against a database that already has the schema fails, and
                // a thrown error becomes false in the catch.
                const string sqlCommand = @"CREATE SCHEMA [cKeys] AUTHORIZATION [dbo];";

                var task = connection.ExecuteNonQuery(sqlCommand);
                task.Wait();
                return task.Result;
            }
            catch
            {
                return false;
            }
        }

        #endregion Public Methods
    }
}
