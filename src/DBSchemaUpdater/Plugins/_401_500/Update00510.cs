/*
 * Creates the stored procedure systemIDCards.CreateSystemIDCard as schema version 510. The
 * procedure inserts one row into the SystemIDCards table made at version 509. ApplyUpdate checks
 * the connection, executes the CREATE PROCEDURE text, waits for the task and returns its bool
 * result; any exception becomes false.
 */
using System;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._401_500
{
    public class Update00510 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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

        public override string Description => "Create [systemIDCards].[CreateSystemIDCard] stored procedure";

        public override int SchemaVersion => 510;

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

                // CREATE PROCEDURE needs the systemIDCards schema to exist and fails if a
                // procedure with this name is already there. The parameters mirror the table's
                // columns. @SystemNo and @IDCard default to null while both columns are NOT NULL,
                // so a call without them is rejected by the insert. An omitted @IDCardStatus
                // stores 1.
                var SQLSentence =
                       @"CREATE PROCEDURE [systemIDCards].[CreateSystemIDCard]
   @SystemNo char(15) = null,
   @IDCard char(100) = null,
   @IDCardStatus tinyint = 1
AS
BEGIN
   SET NOCOUNT ON;
   INSERT INTO dbo.SystemIDCards(SystemNo, IDCard, IDCardStatus) VALUES (@SystemNo, @IDCard, @IDCardStatus)
END;";

                // Waiting on the task keeps the call synchronous, so a failure raised from it is
                // caught below and returned as false.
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
