using System;
using System.Threading.Tasks;

using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10100_10200
{
    /// <summary>
    /// Implments IUpdatePlugin
    /// </summary>
    public class Update10723 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {

        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        /// <summary>
        /// returns the ID of this plugin
        /// </summary>
        public override Guid ID
        {
            get
            {
                // The ID depends on the full type name of the class.
                if (_Guid == default(Guid)) _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                return _Guid;
            }
        }

        /// <summary>
        /// returns the description of this plugin
        /// </summary>
        public override string Description
        {
            get
            {
                return "CREATE PROCEDURE [cylinders].[GetCylinderSidesTypeAndACLIQ]  ";
            }
        }

        /// <summary>
        /// returns the schema number that this plugin updates
        /// </summary>
        public override int SchemaVersion
        {
            get
            {
                return 10723;
            }
        }

        /// <summary>
        /// returns in which date time this plugin was release
        /// </summary>
        public override DateTime ReleaseDateTime
        {
            get
            {
                // Its release date is later than the 10704-10709 steps, in line with its higher
                // schema version.
                if (_ReleaseDateTime == default(DateTime)) _ReleaseDateTime = new DateTime(2016, 03, 14);
                return _ReleaseDateTime;
            }
        }

        /// <summary>
        /// returns a clone of the current instance
        /// </summary>
        /// <returns></returns>
        public new Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
        {
            return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)MemberwiseClone();
        }

        /// <summary>
        /// applies the update plugin buss logic
        /// </summary>
        /// <param name="connection">an AdoDb connection opened object</param>
        /// <returns></returns>
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                //first seee if connection is compatible and if the connection is ready

                if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

                // A plain CREATE that fails if the procedure already exists. It selects by
                // IDInstallation, IDSystem and the cylinder ID, and returns the side types, the
                // side A identity pair and RecordVersion.
                string Script = @" CREATE PROCEDURE [cylinders].[GetCylinderSidesTypeAndACLIQ] 
   @IDInstallation int,
    @IDSystem int,
    @IDCylinder int 
AS
BEGIN
   SET NOCOUNT ON;
   SELECT SideTypeA, SideTypeB, CLIQIdentityA_Group, CLIQIdentityA_ID,  RecordVersion 
     FROM dbo.Cylinders 
    WHERE IDInstallation = @IDInstallation AND IDSystem = @IDSystem AND ID = @IDCylinder
END ;";
                // The call blocks until the script completes; a failure yields false.
                var task = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, Script);
                task.Wait();
                return task.Result;
            }
            catch
            {
                return false;
            }
        }

    }
}
