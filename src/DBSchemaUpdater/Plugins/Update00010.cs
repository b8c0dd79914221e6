/*
 * Schema update 10: adds a unique nonclustered index on the ID column of
 * ElectronicProductsBinaryData, placed on the PRIMARY filegroup. The table name is written into
 * the SQL as is rather than resolved through GetDBTableName. ApplyUpdate waits synchronously for
 * the command and returns its result, or false when the connection is not ready or anything
 * throws.
 */
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using System;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins
{
    public class Update00010 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                if (this._Guid == default(Guid))
                {
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return this._Guid;
            }
        }
        private DateTime _ReleaseDateTime;
        public override string Description
        {
            get
            {
                return "Create the Electronic Products Binary index";
            }
        }
        public override int SchemaVersion
        {
            get
            {
                return 10;
            }
        }
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (this._ReleaseDateTime == default(DateTime))
                {
                    this._ReleaseDateTime = new DateTime(2014,7,8);
                }
                return this._ReleaseDateTime;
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
                if (DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    // Because the index is UNIQUE with IGNORE_DUP_KEY = OFF, the server refuses to
                    // build it while two rows share an ID. After it exists, the server rejects any
                    // insert or update that would repeat an ID instead of silently skipping it.
                    string this_command = @"CREATE UNIQUE NONCLUSTERED INDEX ElectronicProductsBinaryData_IND_ID ON ElectronicProductsBinaryData 
(
   [ID] ASC
)WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, SORT_IN_TEMPDB = OFF, IGNORE_DUP_KEY = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS  = ON, 
ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY];";
                    var task = DatabaseUtils.ExecuteNonQuery(connection, this_command);
                    // Wait blocks the calling thread until the command finishes; a faulted task
                    // surfaces here as an exception and ends in the catch below.
                    task.Wait();
                    return task.Result;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }
    }
}
