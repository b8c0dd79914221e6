/*
 * Replaces the definition of downloaders.GetDownloadersRange as schema update 10689. The new body
 * returns one page of non-deleted Downloaders rows ordered by ID and sets @Total to the count of
 * all such rows. It sets @ListRecordVersion from list 5 of installation 1, system 0, defaulting to
 * 0 when that row is missing. Apart from the SQL text, version and description, the class matches
 * the other updates in this folder.
 */
using System;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using System.Threading.Tasks;
 
namespace DBSchemaUpdater.Plugins._10601_10700
{
    /// <summary>
    /// Aktualize stored procedure GetDownloadersRange
    /// </summary>
    public class Update10689 : DatabaseUpdatePluginBase , IDatabaseUpdatePlugin
    {
        #region members

        /// <see cref="IDatabaseUpdatePlugin.ID"/>
        private Guid _Guid = default(Guid);

        /// <see cref="IDatabaseUpdatePlugin.ReleaseDateTime"/>
        private DateTime _ReleaseDateTime = default(DateTime);

        #endregion // members

        #region interface IDatabaseUpdatePlugin
        /// <see cref="DatabaseUpdatePluginBase.ID"/>
        public override Guid ID
        {
            // Computed once per instance; later reads return the cached field.
            get
            {
                // the ID must return same ID each time
                if (_Guid == default(Guid))
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                return _Guid;
            }
        }

        /// <see cref="DatabaseUpdatePluginBase.Description"/>
        public override string Description
        {
            get
            {
                return "ALTER PROCEDURE [downloaders].[GetDownloadersRange] ";
            }
        }

        /// <see cref="DatabaseUpdatePluginBase.SchemaVersion"/>
        public override int SchemaVersion
        {
            get
            {
                return 10689;
            }
        }

        /// <see cref="DatabaseUpdatePluginBase.ReleaseDateTime"/>
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                    _ReleaseDateTime = new DateTime(2016, 03, 04);
                return _ReleaseDateTime;
            }
        }

        /// <see cref="DatabaseUpdatePluginBase.Clone"/>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        /// <see cref="DatabaseUpdatePluginBase.ApplyUpdate"/>
        public override bool ApplyUpdate(object connection)
        {
            // ALTER PROCEDURE needs the procedure to exist already and replaces its whole
            // definition, so the text must be the complete procedure. Paging is 1-based:
            // @RangeFrom 1 and @RangeTo 25 give OFFSET 0 ROWS and FETCH NEXT 25, the first 25 rows
            // by ID.
            try
            {
                // first, check the type of connection
                if (DatabaseUtils.IsConnectionReadyForExecuteACommand(connection) == false)
                    return false;
                // set query
                string query =
@" ALTER PROCEDURE [downloaders].[GetDownloadersRange]     
   @RangeFrom int = 0,
   @RangeTo int = 0,
   @Total int OUTPUT,
@ListRecordVersion int OUTPUT   
   AS
BEGIN
   SET NOCOUNT ON;   
    SELECT * FROM Downloaders WHERE Deleted = 0 ORDER BY ID OFFSET @RangeFrom - 1 ROWS FETCH NEXT (@RangeTo - @RangeFrom + 1) ROWS ONLY   
   SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM Downloaders WHERE Deleted = 0);   
   SET @ListRecordVersion = (SELECT RecordVersion FROM ListRecordVersion WHERE IDInstallation = 1 AND IDSystem = 0 AND IDList = 5);
    IF @ListRecordVersion IS NULL SET @ListRecordVersion = 0 
END ;";
                // execute query

                Task<bool> t = DatabaseUtils.ExecuteNonQuery(connection, query);
                // If the ExecuteNonQuery task faults, Wait rethrows the error wrapped, and the
                // catch turns it into false.
                t.Wait();
                return t.Result;
            }
            catch
            {
               }
            return false;
        }
        #endregion // interface IDatabaseUpdatePlugin
    }
}
