/*
 * Replaces the stored procedure that hands out the next downloader ID. ApplyUpdate checks the
 * connection, sends the ALTER PROCEDURE batch, blocks until it finishes and reports any failure as
 * false. ID and ReleaseDateTime are cached on first read.
 */
using System;
using System.Data.SqlClient;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10100_10200
{
    /// <summary>
    ///  Alter stored procedure [companyCounters].[GetNextIDDownloader] 
    /// </summary>
    public class Update10721 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        public override Guid ID
        {
            get
            {
                // Cached after it is first computed from the full type name.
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
                return "Alter stored procedure [companyCounters].[GetNextIDDownloader] ";
            }
        }

        public override int SchemaVersion
        {
            get { return 10721; }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if ( _ReleaseDateTime == DateTime.MinValue )
                {
                    // Release 2.9.10: 14-03-16
                    _ReleaseDateTime = new DateTime( 2016, 3, 14 );
                }

                return _ReleaseDateTime;
            }
        }

        #region IDatabaseUpdatePlugin interface implementation
        public IDatabaseUpdatePlugin Clone()
        {
            // A shallow copy that carries the cached fields.
            return MemberwiseClone() as IDatabaseUpdatePlugin;
        }
        #endregion

        public override bool ApplyUpdate( object connection )
        {
            // The connection check and the batch both run inside the try, so neither can throw out
            // of ApplyUpdate.
            try
            {
                // Check sql connection.
                if ( ! DatabaseUtils.IsConnectionReadyForExecuteACommand( connection ) )
                    return false;

                // The counter is bumped and its previous value is returned by the same statement. For example,
                // if the stored value is 5, it becomes 6 and the procedure returns 5. The update
                // has no WHERE clause, so it applies to every row of CompanyCounters.
                string sSQLString =   "ALTER PROCEDURE [companyCounters].[GetNextIDDownloader]" + Environment.NewLine
                                    + "AS" + Environment.NewLine
                                    + "BEGIN" + Environment.NewLine
                                    + "   SET NOCOUNT ON;" + Environment.NewLine
                                    + "   UPDATE CompanyCounters SET NextIDDownloader = NextIDDownloader + 1" + Environment.NewLine
                                    + "   OUTPUT deleted.NextIDDownloader " + Environment.NewLine
                                    + "END;";

                // The old counter value comes back as a result set from OUTPUT, not through an
                // output parameter, so callers must read rows. With two counter rows, two values
                // come back. Only the ALTER runs at this point.
                System.Threading.Tasks.Task< bool > taskResult = DatabaseUtils.ExecuteNonQuery( connection, sSQLString );

                // Waits for the batch. If the task faulted, Wait throws and the catch returns
                // false.
                taskResult.Wait();

                // True only if the helper reported success for the ALTER batch.
                return taskResult.Result;
            }
            catch
            {
                // Exceptions are swallowed, so only false reaches the caller.
                return false;
            }
        }
    }
}
