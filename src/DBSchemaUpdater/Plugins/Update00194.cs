namespace DBSchemaUpdater.Plugins
{
    using DBSchemaUpdater.Utils.Misc;
    using DBSchemaUpdaterCommon;
    using System;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Creates GetNextIDBootloader at schema version 0xc2 (194). It depends on the NextIDBootloader
    /// column added at version 192.
    /// </summary>
    public class Update00194 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        private Guid _Guid;

        private DateTime _ReleaseDateTime;

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }
                // The counter is incremented first and the value before the increment is returned.
                // For example, if the counter is 1, it becomes 2 and 1 is returned. The UPDATE
                // uses the resolved table name and returns the value in the same statement.
                string str = string.Format("CREATE PROCEDURE [counters].[GetNextIDBootloader]\r\nAS\r\nBEGIN\r\n   SET NOCOUNT ON;\r\n   UPDATE {0} SET NextIDBootloader = NextIDBootloader + 1\r\n   OUTPUT inserted.NextIDBootloader - 1\r\nEND;", DatabaseUtils.GetDBTableName("Counters"));
                var task = DatabaseUtils.ExecuteNonQuery(connection, str);
                // Waits so the returned boolean is final.
                task.Wait();
                return task.Result;
            }
            catch
            {
                // Every exception becomes false.
                return false;
            }
        }

        public Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
        {
            return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)base.MemberwiseClone();
        }

        public override string Description
        {
            get
            {
                return "Add the [counters.GetNextIDBootloader] stored procedure";
            }
        }

        public override Guid ID
        {
            get
            {
                if (this._Guid == new Guid())
                {
                    // The ID is derived from the type name.
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, base.GetType().ToString());
                }
                return this._Guid;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (this._ReleaseDateTime == new DateTime())
                {
                    this._ReleaseDateTime = new DateTime(2014, 8, 5);
                }
                return this._ReleaseDateTime;
            }
        }

        public override int SchemaVersion
        {
            get
            {
                // 0xc2 is 194.
                return 0xc2;
            }
        }
    }
}
