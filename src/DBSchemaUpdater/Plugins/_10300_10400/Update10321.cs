/*
 * Schema-update plugin for version 10321 that makes Firmwares.CreationInfo_Username an
 * nvarchar(50) column that rejects NULL. Apart from the SQL text and metadata, it follows the
 * sibling plugins: the ID and release date are cached on first read, then ApplyUpdate does a
 * readiness check and a blocking ExecuteNonQuery whose bool it returns.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdater.Utils;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;


namespace DBSchemaUpdater.Plugins._10300_10400
{
    public class Update10321 : DatabaseUpdatePluginBase,IDatabaseUpdatePlugin 
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        public override Guid ID
        {
            get
            {
                // The ID is computed from the type name only while the field still holds its
                // default, then reused.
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
                return "Change Firmwares CreationInfo_Username to nvarchar(50) Not Null";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 10321;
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

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {

                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // SQL Server refuses this ALTER if an existing row holds NULL in the column or a
                // value longer than 50 characters. If ExecuteNonQuery throws on that error, the
                // catch below returns false.
                String command = @"ALTER TABLE Firmwares ALTER COLUMN CreationInfo_Username nvarchar(50) Not Null;";

                var task = DatabaseUtils.ExecuteNonQuery(connection, command);
                task.Wait();
                return task.Result;
            }
            catch
            {
                // Exceptions from the readiness check, the command or Wait all end here as false.
                return false;
            }
        }
    }
}
