using System;
using System.Threading.Tasks;

using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10100_10200
{
    /// <summary>
    /// Implments IUpdatePlugin
    /// </summary>
    public class Update10708 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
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
                // The ID is derived from the type name, so it is stable as long as the class keeps
                // its name and namespace.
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
                return "CREATE STORED PROCEDURE [systemCounters].[GetNextIDCKey]  ";
            }
        }

        /// <summary>
        /// returns the schema number that this plugin updates
        /// </summary>
        public override int SchemaVersion
        {
            get
            {
                return 10708;
            }
        }

        /// <summary>
        /// returns in which date time this plugin was release
        /// </summary>
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime)) _ReleaseDateTime = new DateTime(2016, 02, 11);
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

                // The counter is incremented first and then read back minus one, so the caller
                // gets the value before the increment. For example, NextIDCKey 5 becomes 6 and the
                // output is 5. If no SystemCounters row matches, the update touches nothing and
                // the output is NULL.
                string Script = @" CREATE PROCEDURE [systemCounters].[GetNextIDCKey]
   -- Add the parameters for the stored procedure here
   @IDInstallation int,
   @IDSystem int,
   @NewCKeyID int output
AS
BEGIN

   SET @NewCKeyID = NULL
   UPDATE SystemCounters Set @NewCKeyID = NextIDCKey = NextIDCKey + 1   WHERE IDSystem = @IDSystem AND IDInstallation = @IDInstallation
    SET @NewCKeyID = @NewCKeyID - 1

END  ;";
                // The call blocks until the script finishes; errors end in the catch and return
                // false.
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
