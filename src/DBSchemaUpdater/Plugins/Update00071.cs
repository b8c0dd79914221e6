/*
 * Defines schema update 71, which adds the NextIDKeyGroup and NextIDElectronicKey counter columns
 * to the system counters table. The procedures altered or created by updates 72 to 74 read and
 * write these columns, so they depend on this change. ApplyUpdate runs the ALTER TABLE
 * synchronously and reports the outcome as a bool.
 */
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins
{
    public class Update00071 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Attributes

        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        #endregion

        #region IDatabaseUpdatePlugin Members

        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Add [NextIDKeyGroup, NextIDElectronicKey] fields to the SystemCounters table";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 71;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 7, 24);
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
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // The table name comes from DatabaseUtils.GetDBTableName, not a literal.
                // string.Format gets no arguments, so it returns the concatenated text unchanged
                // as long as that text contains no braces. Both columns are NOT NULL with default
                // 1, so SQL Server fills every existing row with 1, and later inserts that omit
                // them also get 1.
                string Query = string.Format("ALTER TABLE " + DatabaseUtils.GetDBTableName("SystemCounters") + " ADD NextIDKeyGroup int NOT NULL Default 1, NextIDElectronicKey int NOT NULL Default 1;");
                Task<bool> RetVal = DatabaseUtils.ExecuteNonQuery(connection, Query);
                RetVal.Wait();
                return RetVal.Result;
            }
            catch
            {
                return false;
            }
        }

        #endregion
    }
}
