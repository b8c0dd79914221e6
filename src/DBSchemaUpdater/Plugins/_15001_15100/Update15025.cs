/*
 * Replaces the body of a stored procedure that pages through dbo.BackupsInfo rows for one company
 * code and CYMENEX value. ApplyUpdate first checks the connection, then sends the ALTER PROCEDURE
 * text through DatabaseUtils.ExecuteNonQuery and waits for it. An exception anywhere yields false.
 * ID and ReleaseDateTime cache their values on first read.
 */
using System;
using System.Threading.Tasks;
using System.Data.SqlClient;

using DBSchemaUpdaterCommon;

using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._15001_15100
{
    /// <summary>
    /// Upgrade step that redefines the paged backup-information query. It returns one page of rows
    /// and the total count for a company code and CYMENEX.
    /// </summary>
    public class Update15025 : DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        #region Private Fields

        Guid _Guid = default(Guid);
        DateTime _ReleaseDateTime = default(DateTime);

        #endregion

        #region Intf.IDatabaseUpdatePlugin Members

        public override Guid ID
        {
            get
            {
                if (_Guid == Guid.Empty)
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description { get { return "Change the stored procedure [backupsInfo].[GetBackupsInformationRangeByCYMENEX]"; } }

        public override Int32 SchemaVersion { get { return 15025; } }

        public override DateTime ReleaseDateTime 
        { 
            get 
            {
                if (_ReleaseDateTime == DateTime.MinValue)
                {
                    // DateTime.MinValue is the default(DateTime) the field starts with, so the
                    // date is assigned once, on the first read.
                    _ReleaseDateTime = new DateTime(2016, 9, 28);
                }
                return _ReleaseDateTime; 
            } 
        }

        public Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
        {
            return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // ALTER needs the procedure to exist already. RangeFrom and RangeTo are 1-based
                // and inclusive: RangeFrom 11 and RangeTo 20 give OFFSET 10 ROWS and FETCH NEXT 10
                // ROWS, which are rows 11 to 20. Ordering by BackupDateTime and then BackupInfoID
                // keeps pages stable when timestamps tie. @Total counts every matching row, not
                // just the rows on the page.
                string cmdText = @"ALTER PROCEDURE [backupsInfo].[GetBackupsInformationRangeByCYMENEX] 
   @AACompanyCode TinyInt = 0,
    @CYMENEX char(15),
   @RangeFrom int = 0,
   @RangeTo int = 0,
   @Total int OUTPUT
   AS
BEGIN
   SET NOCOUNT ON;   
   SELECT * FROM dbo.BackupsInfo WHERE (AACompanyCode = @AACompanyCode) AND (CYMENEX = @CYMENEX) ORDER BY BackupDateTime, BackupInfoID 
        OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY   
   SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM dbo.BackupsInfo WHERE (AACompanyCode = @AACompanyCode) AND (CYMENEX = @CYMENEX));      
END;";

                Task<bool> task = DatabaseUtils.ExecuteNonQuery(connection, cmdText);
                task.Wait();
                // Wait rethrows a failed task as an exception, which the catch below turns into
                // false, so Result is read only after the command has completed.
                return task.Result;
            }
            catch
            {
                return false;
            }
        }

        #endregion
    }
}
