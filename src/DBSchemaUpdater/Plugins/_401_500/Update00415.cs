/*
 * Schema update 415 adds a NextCLIQSerialNumber bigint column to the company counters table. The
 * procedure created at schema version 416 reads this column.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._401_500
{
    public class Update00415 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        Guid _Guid;
        DateTime _ReleaseDateTime;

        public override Guid ID
        {
            get
            {
                // The ID is name-based and cached after the first read, so it stays stable only
                // while the type name does.
                if (_Guid == default(Guid))
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                return _Guid;
            }
        }

        public override string Description
        {
            get { return "Add field NextCLIQSerialNumber to CompanyCounters table "; }
        }

        public override int SchemaVersion
        {
            get { return 415; }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                   
                    _ReleaseDateTime = new DateTime(2014, 11, 3);
                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(Object connection)
        {
            try
            {
		// If the connection is not ready, false is returned and the table is left unchanged.
		if(!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
		    return false;

                // NOT NULL with DEFAULT 1 gives every existing company row the value 1, so the new
                // counter starts at 1. Running this again fails because the column already exists.
                var strSQLCommand = string.Format(@"ALTER TABLE {0} ADD NextCLIQSerialNumber bigint NOT NULL DEFAULT 1;", DatabaseUtils.GetDBTableName("CompanyCounters"));
                var task = DatabaseUtils.ExecuteNonQuery(connection, strSQLCommand);
                task.Wait();
                return task.Result;
            }
            catch (Exception ex)
            {
                // A failed ALTER, for example on a repeated run, is reported only as false.
                return false;
            }
        }
    }
}
