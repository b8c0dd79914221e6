/*
 * Replaces the stored procedure that inserts a downloader record for an installation. The new body
 * takes every stored column except the version as a parameter, gives a default only to
 * @BinarySize, and stores each new row with RecordVersion 1. ApplyUpdate checks the connection,
 * sends the ALTER PROCEDURE batch, waits for the helper's task and turns any exception into false.
 */
using System;
using System.Data.SqlClient;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._10100_10200
{
    /// <summary>
    ///  Alter stored procedure [downloaders].[CreateDownloader] 
    /// </summary>
    public class Update10720 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        public override Guid ID
        {
            get
            {
                // Worked out once from the full type name and cached in _Guid.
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
                return "Create stored procedure [electronicProducts].[SetElectronicProductOptionField] ";
            }
        }

        public override int SchemaVersion
        {
            // Schema number for this step, one above the step that creates the option-field
            // procedure.
            get { return 10720; }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                // Cached on first read. The value is later than the shared release time of steps
                // 10717 to 10719.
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
            // A shallow copy; the cached fields are copied too.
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

                // ALTER needs the procedure to exist already. Only @BinarySize has a default, so
                // every call must pass all the other parameters; leaving out @BinarySize stores 0.
                // The column list puts DownloaderType before Name, while the parameters list Name
                // first. Because the INSERT matches columns to values by position, the column list
                // and the VALUES list must stay aligned with each other. RecordVersion is written
                // as the literal 1, not taken from a parameter. NOCOUNT OFF sends the insert's row
                // count back to the client.
                string sSQLString =   "ALTER PROCEDURE [downloaders].[CreateDownloader]" + Environment.NewLine
                                    + "    @IDInstallation int," + Environment.NewLine
                                    + "   @ID int," + Environment.NewLine
                                    + "   @Name nvarchar(50), " + Environment.NewLine
                                    + "   @Notes nvarchar(max)," + Environment.NewLine
                                    + "   @DownloaderType tinyint,    " + Environment.NewLine
                                    + "    @Deleted bit," + Environment.NewLine
                                    + "    @Active bit,    " + Environment.NewLine
                                    + "    @Assigned bit," + Environment.NewLine
                                    + "    @Filename nvarchar(30)," + Environment.NewLine
                                    + "    @CreationInfo_Mode tinyint," + Environment.NewLine
                                    + "    @CreationInfo_Username nvarchar(50)," + Environment.NewLine
                                    + "    @CreationInfo_DateTime smalldatetime," + Environment.NewLine
                                    + "    @Version_Major int," + Environment.NewLine
                                    + "    @Version_Minor int," + Environment.NewLine
                                    + "    @Version_Stamp int," + Environment.NewLine
                                    + "    @AACompanyCode tinyint," + Environment.NewLine
                                    + "    @BinarySize int = 0" + Environment.NewLine
                                    + "AS     " + Environment.NewLine
                                    + "BEGIN" + Environment.NewLine
                                    + "    SET NOCOUNT OFF;" + Environment.NewLine
                                    + "    INSERT INTO Downloaders (IDInstallation, ID, DownloaderType, Name, Notes, Filename, Deleted, Active, Assigned, CreationInfo_Mode, CreationInfo_Username, CreationInfo_DateTime, " + Environment.NewLine
                                    + "                Version_Major, Version_Minor, Version_Stamp,AACompanyCode, BinarySize, RecordVersion)" + Environment.NewLine
                                    + "    VALUES (@IDInstallation, @ID, @DownloaderType, @Name, @Notes, @Filename, @Deleted, @Active, @Assigned, @CreationInfo_Mode, @CreationInfo_Username, @CreationInfo_DateTime, " + Environment.NewLine
                                            + "                @Version_Major, @Version_Minor, @Version_Stamp,@AACompanyCode, @BinarySize, 1)" + Environment.NewLine
                                    + "END;";

                // Sends only the definition; the INSERT inside it runs when the procedure is later
                // executed.
                System.Threading.Tasks.Task< bool > taskResult = DatabaseUtils.ExecuteNonQuery( connection, sSQLString );

                // Blocks until the batch ends. A faulted task throws here and is caught below.
                taskResult.Wait();

                return taskResult.Result;
            }
            catch
            {
                // Any exception, including one from the connection check, yields false with no
                // details.
                return false;
            }
        }
    }
}
