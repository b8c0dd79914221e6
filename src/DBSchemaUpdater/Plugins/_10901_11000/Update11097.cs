/*
 * Replaces the body of electronicKeys.GetElectronicKeysToProgram, schema step 11097. The procedure
 * returns the IDs of ElectronicKeys rows for one installation and system that are not deleted and
 * whose ProgrammingInfo_Mode is not 2. The properties identify the step, and ApplyUpdate sends the
 * ALTER script over the connection, turning any failure into false.
 */
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._10901_11000
{
   public class Update11097 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
        #region Implementation of IDatabaseUpdatePlugin

        /// <summary>
        /// Cached identifier, left at the default Guid until ID is first read.
        /// </summary>
        private Guid _Guid;
        /// <summary>
        /// Plugin unique identifier
        /// </summary>
        public override Guid ID
        {
            get
            {
                if (_Guid == new Guid())
                {
                    // Computed from the runtime type name on the first read, then reused.
                    _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());
                }

                return _Guid;
            }
        }

        /// <summary>
        /// Plugin description
        /// </summary>
        public override string Description
        {
            get { return "ALTER PROCEDURE [electronicKeys].[GetElectronicKeysToProgram] "; }
        }

        /// <summary>
        /// Schema version of this update
        /// </summary>
        public override int SchemaVersion
        {
            get { return 11097; }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == new DateTime())
                {
                    _ReleaseDateTime = new DateTime(2016, 7, 22);
                }

                return _ReleaseDateTime;
            }
        }

        /// <summary>
        /// Shallow copy. Fields already cached are copied along with the instance.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }


        /// <summary>
        /// Executes the update to the recieved connection
        /// </summary>
        /// <param name="connection">SqlConnection or OledbConnection which executes the script</param>
        /// <returns>True if successful</returns>
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // The connection is checked first, so an unusable connection yields false with no
                // SQL sent.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // Both parameters default to -1 when omitted. Only keys with Deleted = 0 and a
                // ProgrammingInfo_Mode other than 2 are listed. A row must pass all four
                // conditions to be returned, so a key of the right system that is deleted is
                // skipped.
                string query = "ALTER PROCEDURE [electronicKeys].[GetElectronicKeysToProgram] "
                                                + "\r\n   @IDInstallation int = -1,"
                                                + "\r\n    @IDSystem int = -1   "
                                                + "\r\n   AS"
                                                + "\r\nBEGIN\r\n"
                                                + "   SET NOCOUNT ON;   "
                                                + "\r\n   SELECT ID FROM dbo.ElectronicKeys WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) " 
                                                    + "And (Deleted = 0) "
                                                + "\r\n   And (ProgrammingInfo_Mode <> 2)"
                                                + "\r\n   "
                                                + "\r\nEND;";
                // Blocks on the returned task so the method returns only after the server has
                // processed the ALTER.
                var t = DatabaseUtils.ExecuteNonQuery(connection, query);
                t.Wait();
                return (t.Result);
            }
            catch
            {
                // Any exception, including a missing procedure for ALTER, is reported as false.
                return false;
            }
        }

        #endregion
    }
}
