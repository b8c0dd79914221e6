/*
 * Creates a stored procedure that overwrites the Data column of one ElectronicProductsBinaryData
 * row. ApplyUpdate first checks that the connection can execute a command, then runs the CREATE
 * PROCEDURE and reports success as a Boolean. ID and release date are cached on first read.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.Data.SqlClient;

namespace DBSchemaUpdater.Plugins._201_300
{
    public class Update00235 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        #region Public Metadata Properties

        public override Guid ID
        {
            get
            {
                // Guid.Empty marks the ID as not yet computed. The ID is derived from the type's
                // full name.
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
                return "Creation of the Stored Procedure [electronicProductsBinaryData].[UpdateElectronicProductBinaryData] ";
            }
        }
        public override int SchemaVersion
        {
            get
            {
                return 235;
            }
        }
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    // A default DateTime means the date has not been set yet, so it is assigned on
                    // first read.
                    _ReleaseDateTime = new DateTime(2014, 08, 12);
                }
                return _ReleaseDateTime;
            }
        }

        #endregion

        /// <summary>
        /// This is a shallow copy that carries the cached fields.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // Only rows matching both @ID and @ElectronicProductBinaryType are updated. For
                // example, ID 10 with type 1 leaves a row with ID 10 and type 2 unchanged. If
                // nothing matches, the UPDATE changes no rows and raises no error. The parameters
                // have no defaults, so a caller must supply all three.
                string strCommand = String.Format(@"CREATE PROCEDURE [electronicProductsBinaryData].[UpdateElectronicProductBinaryData]
    @ID int,
    @Data varbinary(max),
    @ElectronicProductBinaryType tinyint
AS 
BEGIN    
    SET NOCOUNT ON;
    UPDATE ElectronicProductsBinaryData SET 
        Data = @Data
WHERE (ID = @ID) AND (ElectronicProductBinaryType = @ElectronicProductBinaryType);
END;");

                var resultTask = DatabaseUtils.ExecuteNonQuery(connection, strCommand);
                // Wait blocks until the command completes, and an exception inside the task ends
                // in the catch below.
                resultTask.Wait();

                return resultTask.Result;
            }
            catch
            {
                return false;
            }
        }
    }
}
