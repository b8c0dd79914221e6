/*
 * Installs a new body for the stored procedure that hands out cylinder IDs for one installation
 * and system. Callers read the ID, description, schema number and release time, then call
 * ApplyUpdate with a connection. ApplyUpdate sends one ALTER PROCEDURE batch, waits for it and
 * reports success as a bool.
 */
using System;
using System.Data.SqlClient;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10100_10200
{
    /// <summary>
    /// ALTER stored procedure [systemCounters].[GetNextIDCylinder] 
    /// </summary>
    public class Update10717 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        public override Guid ID
        {
            get
            {
                // Computed once from the full type name and then cached, so renaming or moving the
                // class changes the ID.
                if ( _Guid == Guid.Empty )
                {
                    _Guid = GuidUtils.Create( GuidUtils.DnsNamespace, GetType().ToString() );
                }

                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "ALTER stored procedure [systemCounters].[GetNextIDCylinder] ";
            }
        }

        public override int SchemaVersion
        {
            get { return 10717; }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if ( _ReleaseDateTime == DateTime.MinValue )
                {
                    // Release 2.9.9: 11-02-16
                    _ReleaseDateTime = new DateTime( 2016, 2, 11 );
                }

                return _ReleaseDateTime;
            }
        }

        #region IDatabaseUpdatePlugin interface implementation
        public IDatabaseUpdatePlugin Clone()
        {
            // MemberwiseClone also copies the cached ID and release time. The cast cannot yield
            // null because the class implements the interface.
            return MemberwiseClone() as IDatabaseUpdatePlugin;
        }
        #endregion

        public override bool ApplyUpdate( object connection )
        {
            try
            {
                // Check sql connection.
                if ( ! DatabaseUtils.IsConnectionReadyForExecuteACommand( connection ) )
                    return false;

                // One statement raises the counter and copies its new value into the output; one
                // is then taken off, so the caller gets the value from before the increment. For
                // example, a stored 7 becomes 8 and 7 is returned. If no row matches the
                // installation and system, the output stays NULL, and NULL minus one is still
                // NULL.
                string sSQLString =   " ALTER PROCEDURE [systemCounters].[GetNextIDCylinder]" + Environment.NewLine 
                                    + "   @IDInstallation int = 0," + Environment.NewLine 
                                    + "   @IDSystem int = 0," + Environment.NewLine 
                                    + "   @NewCylinderID int output" + Environment.NewLine 
                                    + "AS" + Environment.NewLine 
                                    + "BEGIN" + Environment.NewLine 
                                    + "   SET NOCOUNT ON;" + Environment.NewLine 
                                    + "" + Environment.NewLine 
                                    + "   SET @NewCylinderID = NULL" + Environment.NewLine 
                                    + "   UPDATE SystemCounters SET @NewCylinderID = NextIDCylinder = NextIDCylinder + 1 WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem)" + Environment.NewLine 
                                    + "   SET @NewCylinderID = @NewCylinderID - 1" + Environment.NewLine 
                                    + "END ;";

                System.Threading.Tasks.Task< bool > taskResult = DatabaseUtils.ExecuteNonQuery( connection, sSQLString );

                // Blocks until the batch finishes. If the task faulted, Wait throws here and the
                // catch turns that into false.
                taskResult.Wait();

                return taskResult.Result;
            }
            catch
            {
                return false;
            }
        }
    }
}
