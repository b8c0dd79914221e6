/*
 * Replaces the body of the resellers.CreateReseller stored procedure so its @DisplayName parameter
 * is nvarchar(255), matching the column width that Update10417 sets. Like the other update
 * plugins, it is exported through MEF, checks the connection, runs one ALTER PROCEDURE
 * synchronously, and returns false on any failure.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.ComponentModel.Composition;

namespace DBSchemaUpdater.Plugins._10401_10500
{
    [Export(typeof(IDatabaseUpdatePlugin))]
    public class Update10418 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        /// <summary>
        /// Derived from the type name on first read and cached, so every later read returns the
        /// stored value.
        /// </summary>
        public override Guid ID => _Guid != default(Guid) ? _Guid : _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
        public override string Description { get { return "Change Resellers DisplayName to nvarchar(255) in Store Procedure resellers.CreateReseller"; } }

        public override int SchemaVersion
        {
            get
            {
                return 10418;
            }
        }
        public override DateTime ReleaseDateTime => _ReleaseDateTime != default(DateTime) ? _ReleaseDateTime : _ReleaseDateTime = new DateTime(2015, 12, 21);

        public IDatabaseUpdatePlugin Clone()
        {
            // MemberwiseClone makes a shallow copy that carries over the ID and release date if
            // they are already cached.
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;


                // ALTER PROCEDURE fails if the procedure does not already exist, and the method
                // then returns false. The INSERT pairs columns with VALUES by position, so the two
                // lists must change together.
                string cmdString = @"ALTER PROCEDURE [resellers].[CreateReseller]
   @ID int,
   @ResellerID varchar(36), 
    @DisplayName nvarchar(255), 
    @ActivationCode varchar(255), 
   @Email varchar(100), 
   @MobilePhone varchar(16),
    @PrefixPhone varchar(10)
AS     
BEGIN
    SET NOCOUNT OFF;
    INSERT INTO Resellers (ID, ResellerID, DisplayName, ActivationCode, Email, MobilePhone, PrefixPhone)
   VALUES (@ID, @ResellerID, @DisplayName, @ActivationCode, @Email, @MobilePhone, @PrefixPhone)
END;";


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
