/*
 * Creates a stored procedure that reads ElectronicProductsBinaryData rows by ID and binary type.
 * The metadata properties identify this upgrade step. ApplyUpdate validates the connection, sends
 * a single CREATE PROCEDURE batch and converts any exception to false.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.Data.SqlClient;

namespace DBSchemaUpdater.Plugins._201_300
{
    public class Update00236 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        #region Public Metadata Properties

        public override Guid ID
        {
            get
            {
                // The ID is computed from the type's full name when the field is still Guid.Empty,
                // then cached. Renaming the class changes the ID.
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Creation of the Stored Procedure [electronicProductsBinaryData].[GetElectronicProductBinaryData] ";
            }
        }
        public override int SchemaVersion
        {
            get
            {
                return 236;
            }
        }
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 08, 12);
                }
                return _ReleaseDateTime;
            }
        }

        #endregion

        /// <summary>
        /// MemberwiseClone copies the cached ID and date into the new instance.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // If the connection is not ready, nothing is executed and the step reports
                // failure.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // SELECT * returns every column of the matching rows, so a column added to the
                // table later also appears in the results. An ID and type pair with no match
                // returns an empty result set rather than an error.
                string strCommand = String.Format(@"CREATE PROCEDURE [electronicProductsBinaryData].[GetElectronicProductBinaryData]
    @ID int,
    @ElectronicProductBinaryType tinyint
AS
BEGIN
   SET NOCOUNT ON;
   SELECT * FROM ElectronicProductsBinaryData WHERE (ID = @ID) AND (ElectronicProductBinaryType = @ElectronicProductBinaryType);
END;");

                var resultTask = DatabaseUtils.ExecuteNonQuery(connection, strCommand);
                resultTask.Wait();

                return resultTask.Result;
            }
            catch
            {
                // This also catches the case where the procedure already exists, because SQL
                // Server then rejects the CREATE.
                return false;
            }
        }
    }
}
