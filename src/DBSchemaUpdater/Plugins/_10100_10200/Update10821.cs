/*
 * Creates the stored procedure [keyGroups].[CheckIfAnyElectronicKeyProgrammed]. It returns 1 when
 * at least one electronic key in the group meets any of four conditions, and 0 otherwise. The
 * result travels as the procedure's return value, so callers read it rather than a result set.
 * ApplyUpdate checks that the connection is ready, sends the CREATE text, blocks for completion
 * and returns its bool, or false on any exception.
 */
using System;
using System.Linq;

using DBSchemaUpdater.Utils;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins._10100_10200
{
    /// <summary>
    /// A schema step with no state beyond the cached ID and release date.
    /// </summary>
    public class Update10821 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region fields...
        Guid _Guid;
        DateTime _ReleaseDateTime;
        #endregion //fields...

        #region properties...
        public override Guid ID
        {
            get
            {
                // On first access, built from the DNS namespace and this type's full name, then
                // kept in _Guid.
                if (this._Guid == default(Guid))
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                return this._Guid;
            }
        }
        public override string Description { get { return "Add stored procedure [keyGroups].[CheckIfAnyElectronicKeyProgrammed]"; } }
        public override int SchemaVersion { get { return (int)10821; } }
        public override DateTime ReleaseDateTime
        {
            get
            {
                // Filled only on the first read.
                if (this._ReleaseDateTime == default(DateTime))
                    this._ReleaseDateTime = new DateTime(2016, 4, 8);
                return this._ReleaseDateTime;
            }
        }
        #endregion //properties...

        #region constructor...
        public Update10821()
           : base()
        {
        }
        #endregion //constructor...

        #region methods...
        /// <summary>
        /// Produces a shallow copy. The new modifier means a base-typed reference calls the base
        /// version.
        /// </summary>
        public new IDatabaseUpdatePlugin Clone() { return (IDatabaseUpdatePlugin)this.MemberwiseClone(); }
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // Inter versionsanderingen geen DatabaseStructureManager gebruikt
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

           // The OR branches mean one condition is enough. Either identity column being above 0,
           // ProgrammingInfo_Mode equal to 2, or the 2 bit set in Lockings qualifies a key. For
           // example, both identities 0, mode 1 and Lockings 6 give 6 & 2 = 2, so the procedure
           // returns 1. Lockings 4 with the other values unchanged gives 0, so it returns 0. Only
           // keys in the given installation, system and group are checked.
           string creaStatement = "CREATE PROCEDURE [keyGroups].[CheckIfAnyElectronicKeyProgrammed]\r\n" +
                "   @IDInstallation int = 0,\r\n" +
           "    @IDSystem int = 0,\r\n" +
           "    @IDKeyGroup int = 0   \r\n" +
           "AS\r\n" + 
           "BEGIN\r\n" +
           "   SET NOCOUNT ON;   \r\n" +
           "\r\n"  +
           "   IF EXISTS\r\n"  +
           "         (SELECT TOP 1 1 from dbo.ElectronicKeys where \r\n"  +
            "         (IDInstallation = @IDInstallation) AND \r\n" +
            "         (IDSystem = @IDSystem) AND\r\n" +
            "         (IDKeyGroup = @IDKeyGroup) AND\r\n" +
            "         (\r\n" +
            "            (CLIQIdentity_Group > 0) OR\r\n" +
            "            (CLIQIdentity_ID > 0) OR \r\n" +
            "            (ProgrammingInfo_Mode = 2) OR\r\n" +
            "            ((Lockings & 2) <> 0))\r\n" +
            "         )\r\n" +
            "         RETURN 1\r\n" +
            "      ELSE\r\n" +
            "         RETURN 0\r\n" +
            "         \r\n" +
            "   \r\n"  +
           "END;";

            // Executes the statement; Wait blocks, and then Result supplies the returned bool.
            var task = DatabaseUtils.ExecuteNonQuery(connection, creaStatement);
            task.Wait();
            return task.Result;
         }
         catch
         {
            // Any exception, including one from the faulted task, yields false.
            return false;
         }
      }
        #endregion //methods...
   }
}
