/*
 * Schema step that widens Firmwares.Notes to nvarchar(max), the width used by the Notes parameter
 * of the firmware procedures redefined in steps 10323 and 10324. The version number and a lazily
 * cached ID and release date describe the step. ApplyUpdate sends one ALTER TABLE statement
 * through DatabaseUtils and blocks until it finishes.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdater.Utils;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;


namespace DBSchemaUpdater.Plugins._10300_10400
{
    public class Update10320 : DatabaseUpdatePluginBase,IDatabaseUpdatePlugin 
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        public override Guid ID
        {
            get
            {
                // default(Guid) marks the ID as not yet computed. The first read derives it from
                // the full type name under GuidUtils.DnsNamespace, and later reads return the
                // cached value.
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
                return "Change Firmwares Notes to nvarchar(max)";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 10320;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2015, 11, 20);
                }

                return _ReleaseDateTime;
            }
        }

        /// <summary>
        /// MemberwiseClone copies the _Guid and _ReleaseDateTime structs, so a clone made after the
        /// first read keeps those values without computing them again.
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

                // Nullability is not stated here, so the server default applies to the column.
                String command = @"ALTER TABLE Firmwares ALTER COLUMN Notes nvarchar(max);";

                // ExecuteNonQuery returns a task whose bool result becomes the step's result. Wait
                // blocks the caller, and any exception it raises goes to the catch below.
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
