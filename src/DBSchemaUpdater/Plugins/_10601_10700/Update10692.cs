/*
 * Redefines customers.SetCustomerField as schema update 10692. The procedure writes @FieldValue
 * into the one Customers column chosen by @IDField and raises that row's RecordVersion by one. It
 * returns the new version through @NewRecordVersion. Unlike the other procedures here, it sets
 * NOCOUNT OFF, so the UPDATE's affected-row count is sent back with the call. ApplyUpdate checks
 * the connection, sends the ALTER and blocks for the result, giving false on failure.
 */
using System;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using System.Threading.Tasks;
 
namespace DBSchemaUpdater.Plugins._10601_10700
{
    /// <summary>
    /// Aktualize stored procedure SetCustomerField with success return value
    /// </summary>
    public class Update10692 : DatabaseUpdatePluginBase , IDatabaseUpdatePlugin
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
                return "ALTER PROCEDURE [customers].[SetCustomerField] ";
            }
        }

        /// <see cref="DatabaseUpdatePluginBase.SchemaVersion"/>
        public override int SchemaVersion
        {
            get
            {
                return 10692;
            }
        }

        /// <see cref="DatabaseUpdatePluginBase.ReleaseDateTime"/>
        public override DateTime ReleaseDateTime
        {
            get
            {
                // The release date is set on first read and cached like the ID.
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
            // Each column's CASE keeps its current value unless @IDField names it, so one UPDATE
            // serves all eleven fields. For example, with @IDField 3, Email gets @FieldValue and
            // RecordVersion goes from 4 to 5, which OUTPUT INSERTED copies into @TempTable and
            // then into @NewRecordVersion. An @IDField outside 1 to 11 changes no column but still
            // raises RecordVersion. If no row has @ID, @TempTable stays empty and
            // @NewRecordVersion keeps the value it came in with.
            try
            {
                // first, check the type of connection
                if (DatabaseUtils.IsConnectionReadyForExecuteACommand(connection) == false)
                    return false;
                // set query
                string query =
                    @"ALTER PROCEDURE [customers].[SetCustomerField] 
    @ID int,
    @IDField int,
    @FieldValue nvarchar(MAX),
   @NewRecordVersion int OUTPUT
AS
BEGIN
   SET NOCOUNT OFF;

   DECLARE @TempTable TABLE (RecordVersion int)   

   UPDATE Customers SET 
         DisplayName = (CASE WHEN @IDField = 1 THEN @FieldValue ELSE DisplayName END),
         MobilePhone = (CASE WHEN @IDField = 2 THEN @FieldValue ELSE MobilePhone END),
         Email = (CASE WHEN @IDField = 3 THEN @FieldValue ELSE Email END),
         Address1 = (CASE WHEN @IDField = 4 THEN @FieldValue ELSE Address1 END),
         Address2 = (CASE WHEN @IDField = 5 THEN @FieldValue ELSE Address2 END),
         City = (CASE WHEN @IDField = 6 THEN @FieldValue ELSE City END),
         Country = (CASE WHEN @IDField = 7 THEN @FieldValue ELSE Country END),
         State = (CASE WHEN @IDField = 8 THEN @FieldValue ELSE State END),
         ZipCode = (CASE WHEN @IDField = 9 THEN @FieldValue ELSE ZipCode END),
         PrivateEndUser = (CASE WHEN @IDField = 10 THEN @FieldValue ELSE PrivateEndUser END),
         PrefixPhone = (CASE WHEN @IDField = 11 THEN @FieldValue ELSE PrefixPhone END), 
            RecordVersion = RecordVersion + 1 
      OUTPUT INSERTED.RecordVersion INTO @TempTable
      WHERE ID = @ID

   SELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable
   
END;";
                // execute query

                Task<bool> t = DatabaseUtils.ExecuteNonQuery(connection, query);
                // Blocks until the ALTER has run; a faulted task surfaces here as an exception.
                t.Wait();
                return t.Result;
            }
            catch
            {
               }
            // Any exception in the try, including a faulted task rethrown by Wait, ends here as
            // false.
            return false;
        }
        #endregion // interface IDatabaseUpdatePlugin

    }
}
