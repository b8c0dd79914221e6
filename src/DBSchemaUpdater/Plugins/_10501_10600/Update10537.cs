/*
 * Schema step 10537 removes one stored procedure from the systemCYMENEXGenerator schema with a
 * single DROP PROCEDURE statement. The class exposes its identity, schema version and release date
 * through overridden properties. ApplyUpdate does the work on a connection that the caller passes
 * in, and reports success or failure as a bool instead of throwing.
 */
namespace DBSchemaUpdater.Plugins._10501_10600
{
    using System;
    using DBSchemaUpdater.Utils.Misc;
    using DBSchemaUpdaterCommon;
    using Interfaces.Entities.AdminTool;


    public class Update10537 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        /// <summary>
        /// Cache for ID. default(Guid) marks it as not computed yet, so the Guid is built on the
        /// first read only.
        /// </summary>
        private Guid _Guid = default(Guid);

        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    // The input is the full type name, so renaming or moving this class changes
                    // the name passed in.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }

                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Delete stored procedure [systemCYMENEXGenerator].[UpdateSystemCYMENEXGenerate]";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 10537;
            }
        }

        private DateTime _ReleaseDateTime = default(DateTime);
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2015, 2, 1);
                }

                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // If the connection is not usable, no SQL is sent and the step reports false.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                string commandText = "DROP PROCEDURE [systemCYMENEXGenerator].[UpdateSystemCYMENEXGenerator]";
                var task = DatabaseUtils.ExecuteNonQuery(connection, commandText);
                // Blocks until the command finishes. Any exception raised while waiting lands in
                // the catch below and becomes false.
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
