/*
 * Replaces the body of resellers.UpdateResellerByID so its @DisplayName parameter is
 * nvarchar(255), in step with the Resellers column that Update10417 widens. As an exported update
 * plugin, it verifies the connection, runs one ALTER PROCEDURE, blocks on the result, and reports
 * any exception as false.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.ComponentModel.Composition;

namespace DBSchemaUpdater.Plugins._10401_10500
{
    [Export(typeof(IDatabaseUpdatePlugin))]
    public class Update10419 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        public override Guid ID => _Guid != default(Guid) ? _Guid : _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
        public override string Description { get { return "Change Resellers DisplayName to nvarchar(255) in Store Procedure resellers.UpdateResellerByID"; } }

        public override int SchemaVersion
        {
            get
            {
                return 10419;
            }
        }
        public override DateTime ReleaseDateTime => _ReleaseDateTime != default(DateTime) ? _ReleaseDateTime : _ReleaseDateTime = new DateTime(2015, 12, 21);

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // If the connection is not ready, the update ends with false before any SQL is
                // sent.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;


                // The procedure body has no BEGIN/END, so it runs to the end of the batch. The
                // UPDATE rewrites every column the procedure takes apart from ID on the row whose
                // ID equals @ID, and it changes nothing when no row matches.
                string cmdString = @"ALTER PROCEDURE [resellers].[UpdateResellerByID]
   @ID int,
   @ResellerID varchar(36), 
    @DisplayName nvarchar(255), 
    @ActivationCode varchar(255), 
   @Email varchar(100), 
   @MobilePhone varchar(16),
    @PrefixPhone varchar(10)
AS     
    SET NOCOUNT OFF;
    UPDATE dbo.Resellers SET 
        ResellerID = @ResellerID,
        DisplayName = @DisplayName, 
        ActivationCode = @ActivationCode,
        Email = @Email,
        MobilePhone = @MobilePhone,
        PrefixPhone = @PrefixPhone
WHERE (ID = @ID);";


                var t = DatabaseUtils.ExecuteNonQuery(connection, cmdString);
                t.Wait();

                return t.Result;
            }
            catch
            {
                return false;
            }
        }
    }
}
