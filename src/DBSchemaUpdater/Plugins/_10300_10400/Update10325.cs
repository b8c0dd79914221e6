/*
 * Schema step that widens KeyGroups.Name to nvarchar(100). That is the width of the Name parameter
 * in keyGroups.CreateKeyGroup and UpdateKeyGroupByID as redefined in steps 10327 and 10328.
 * ApplyUpdate runs one blocking ALTER TABLE. The other members give the version number and a
 * lazily cached ID and release date.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdater.Utils;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;


namespace DBSchemaUpdater.Plugins._10300_10400
{
    public class Update10325 : DatabaseUpdatePluginBase,IDatabaseUpdatePlugin 
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        public override Guid ID
        {
            get
            {
                // default(Guid) means the ID is not computed yet. The first read derives it from
                // the type name, and later reads return _Guid.
                if (_Guid == default(Guid))
                {  
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }

                return _Guid;
            }
        }

        public override String Description
        {
            get
            {
                return "Change KeyGroups Name to nvarchar(100)";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 10325;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                // The fixed release date is assigned on the first read and then cached.
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2015, 11, 20);
                }

                return _ReleaseDateTime;
            }
        }

        /// <summary>
        /// This is a shallow copy. The cached Guid and DateTime are value types and are copied with
        /// the instance.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        /// <summary>
        /// Returns false when the connection is not ready or when the ALTER fails.
        /// </summary>
        public override bool ApplyUpdate(object connection)
        {
            try
            {

                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // Nullability is not stated here, so the server default applies instead of the
                // column's previous setting.
                String command = @"ALTER TABLE KeyGroups ALTER COLUMN Name nvarchar(100);";

                // ExecuteNonQuery returns a task of bool, and Wait blocks until the ALTER
                // finishes. If the task faults, the exception goes to the catch and becomes false.
                var task = DatabaseUtils.ExecuteNonQuery(connection, command);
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
