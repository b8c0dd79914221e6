/*
 * Schema step that sets Firmwares.Filename to nvarchar(30), the width used by the Filename
 * parameter of CreateFirmware and UpdateFirmware in steps 10323 and 10324. Like the neighbouring
 * steps, it exposes a version number and a lazily cached ID and release date. ApplyUpdate runs a
 * single blocking ALTER TABLE.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdater.Utils;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;


namespace DBSchemaUpdater.Plugins._10300_10400
{
    public class Update10322 : DatabaseUpdatePluginBase,IDatabaseUpdatePlugin 
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        public override Guid ID
        {
            get
            {
                // A default Guid means the ID has not been computed. The first read derives it
                // from the type name, and every later read returns the cached _Guid.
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
                return "Change Firmwares Filename to nvarchar(30)";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 10322;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                // Same lazy pattern as ID: the fixed release date is assigned on the first read
                // and reused after that.
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2015, 11, 20);
                }

                return _ReleaseDateTime;
            }
        }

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

                // If existing filenames are longer than 30 characters, the ALTER fails and this
                // step returns false.
                String command = @"ALTER TABLE Firmwares ALTER COLUMN Filename nvarchar(30);";

                // Wait blocks until the ALTER completes. A failure comes out as an exception from
                // Wait and is turned into false by the catch, not passed on.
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
