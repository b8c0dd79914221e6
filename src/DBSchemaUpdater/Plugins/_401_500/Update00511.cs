/*
 * Creates the stored procedure systemIDCards.UpdateSystemIDCard as schema version 511. The
 * procedure changes the card value and status of SystemIDCards rows selected by system number.
 * ApplyUpdate checks the connection, runs the CREATE PROCEDURE text synchronously and returns its
 * bool result, or false if anything throws.
 */
using System;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._401_500
{
    public class Update00511 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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

        public override string Description => "Create [systemIDCards].[UpdateSystemIDCard] stored procedure";

        public override int SchemaVersion => 511;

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

                // The WHERE matches on SystemNo alone, so every row with that number receives the
                // new IDCard and IDCardStatus. A number with no row changes nothing and adds
                // nothing. An omitted @IDCardStatus sets the status to 1. Like the procedure at
                // version 510, this needs the systemIDCards schema and fails if the name is taken.
                var SQLSentence =
                       @"CREATE PROCEDURE [systemIDCards].[UpdateSystemIDCard]
   @SystemNo char(15) = null,
   @IDCard char(100) = null,
   @IDCardStatus tinyint = 1
AS     
    SET NOCOUNT ON;
    UPDATE dbo.SystemIDCards SET 
        IDCard = @IDCard,
        IDCardStatus = @IDCardStatus
    WHERE (SystemNo = @SystemNo);";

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
