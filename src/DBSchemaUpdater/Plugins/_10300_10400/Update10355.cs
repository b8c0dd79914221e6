/*
 * Rewrites systemIDCards.UpdateSystemIDCard so it accepts @IDCard as nvarchar(100); the procedure
 * sets a card number and status on the row chosen by SystemNo. The rest matches the sibling
 * updates: a cached ID and ReleaseDateTime plus one blocking ALTER batch.
 */
namespace DBSchemaUpdater.Plugins._10300_10400
{
    using DBSchemaUpdater.Utils.Misc;
    using DBSchemaUpdaterCommon;
    using Interfaces.Entities.AdminTool;
    using System;

    public class Update10355 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }

                return this._Guid;
            }
        }

        public override string Description
        {
            get
            {
                return @"Change SystemIDCards IDCard to nvarchar(100) in Store Procedure systemIDCards.UpdateSystemIDCard";
            }
        }

        public override int SchemaVersion
        {
            get { return 10355; }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2015, 11, 20);
                }
                return this._ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)base.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // An unready connection returns false without touching the database.
                if (!connection.IsConnectionReadyForExecuteACommand())
                    return false;

                // With no BEGIN/END, the body runs to the end of the batch. The defaults matter: a
                // call with no @SystemNo compares SystemNo = NULL and updates nothing, and an
                // omitted @IDCardStatus writes 1.
                string query = @"ALTER PROCEDURE [systemIDCards].[UpdateSystemIDCard]
   @SystemNo char(15) = null,
   @IDCard nvarchar(100) = null,
   @IDCardStatus tinyint = 1
AS     
    SET NOCOUNT OFF;
    UPDATE dbo.SystemIDCards SET 
        IDCard = @IDCard,
        IDCardStatus = @IDCardStatus
    WHERE (SystemNo = @SystemNo);";
                var task = connection.ExecuteNonQuery(query);
                // Wait blocks until the server answers; Result is then the bool from
                // ExecuteNonQuery.
                task.Wait();
                return task.Result;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
    }
}
