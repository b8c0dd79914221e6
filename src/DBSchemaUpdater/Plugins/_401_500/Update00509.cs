/*
 * Creates the SystemIDCards table as schema version 509, holding a system number, an ID card value
 * and a status byte. The stored procedures added at versions 510 and 511 insert into and update
 * this table. ApplyUpdate checks the connection, runs the CREATE TABLE synchronously and returns
 * its bool result, or false on any exception.
 */
using System;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._401_500
{
    public class Update00509 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {

        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        public override Guid ID
        {
            get
            {
                if (this._Guid == default(Guid))
                {
                    this._Guid = DBSchemaUpdater.Utils.Misc.GuidUtils.Create(DBSchemaUpdater.Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString());
                }
                return this._Guid;
            }
        }

        public override string Description => "Create Table SystemIDCards";

        public override int SchemaVersion => 509;

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (this._ReleaseDateTime == default(DateTime))
                {
                    this._ReleaseDateTime = new DateTime(2014, 11, 25);
                }
                return this._ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin) this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // The table name is written literally as [dbo].[SystemIDCards]. No key or unique
                // constraint is declared, so one SystemNo can appear in several rows. IDCardStatus
                // is filled with 1 when an insert leaves it out, and CREATE TABLE fails if the
                // table already exists.
                var SQLSentence =
                       @"CREATE TABLE [dbo].[SystemIDCards](
    [SystemNo] [char](15) NOT NULL,
    [IDCard] [char](100) NOT NULL,
    [IDCardStatus] [tinyint] NOT NULL DEFAULT 1
);";

                var result = DatabaseUtils.ExecuteNonQuery(connection, SQLSentence);
                result.Wait();
                return result.Result;
            }
            catch
            {
                return false;
            }
        }
    }
}
