/*
 * Replaces the body of cylinders.GetNumCylinders, schema step 11098. The procedure returns the
 * count of Cylinders rows for one installation and system, excluding rows marked Deleted.
 * ApplyUpdate verifies the connection, runs the ALTER script and waits for it, reporting the
 * outcome as a bool and never throwing.
 */
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._10901_11000
{
   public class Update11098 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
        #region Implementation of IDatabaseUpdatePlugin

        /// <summary>
        /// Backing field for ID. It holds the default Guid until the first read computes it.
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
                    // Built from the runtime type name and stored, so later reads skip the
                    // computation.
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
            get { return "Alter the store procedure [cylinders].[GetNumCylinders] do not count deleted cylinders"; }
        }

        /// <summary>
        /// Schema version of this update
        /// </summary>
        public override int SchemaVersion
        {
            get { return 11098; }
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
        /// MemberwiseClone copies the fields shallowly, including any cached values.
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
                // A connection that is not ready for a command ends the update with false.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // The T-SQL comments inside the string become part of the stored procedure text;
                // they do not affect the result. The count has a Deleted = 0 condition, so a
                // system with 5 cylinders, 2 of them deleted, returns 3. Both parameters default
                // to 0 when omitted.
                string query = "ALTER PROCEDURE [cylinders].[GetNumCylinders]"
                                                + "\r\n   -- Add the parameters for the stored procedure here"
                                                + "\r\n   @IDInstallation int = 0,"
                                                + "\r\n   @IDSystem int = 0"
                                                + "\r\nAS"
                                                + "\r\nBEGIN\r\n"
                                                + "   -- SET NOCOUNT ON added to prevent extra result sets from\r\n"
                                                + "   -- interfering with SELECT statements.\r\n"
                                                + "   SET NOCOUNT ON;\r\n"
                                                + "\r\n    -- Insert statements for procedure here"
                                                + "\r\n   SELECT COUNT (*) FROM dbo.Cylinders WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (Deleted = 0)"
                                                + "\r\nEND ;";
                // The task is waited on, so its Result is available and final when read.
                var t = DatabaseUtils.ExecuteNonQuery(connection, query);
                t.Wait();
                return (t.Result);
            }
            catch
            {
                // Exceptions from checking or executing are turned into false for the caller.
                return false;
            }
        }

        #endregion
    }
}
