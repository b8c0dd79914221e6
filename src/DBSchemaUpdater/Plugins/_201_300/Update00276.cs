/*
 * Redefines an existing stored procedure so that new CompatibilityVersions rows also store an
 * AACompanyCode. The properties identify this upgrade step, and ApplyUpdate validates the
 * connection, runs one ALTER PROCEDURE batch and waits for it.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._201_300
{
    public class Update00276 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        #region Public Metadata Properties

        public override Guid ID
        {
            get
            {
                // The ID is derived once from the type's full name. An empty Guid marks it as not
                // yet computed.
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
                return "Modify Stored Procedure [compatibilityVersions].[CreateCompatibilityVersion] ";
            }
        }
        public override int SchemaVersion
        {
            get
            {
                return 276;
            }
        }
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 09, 22);
                }
                return _ReleaseDateTime;
            }
        }

        #endregion

        /// <summary>
        /// MemberwiseClone copies the fields, including cached values.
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

                // ALTER PROCEDURE works only if the procedure already exists, and it replaces the
                // whole body. All five parameters are required because none has a default. The
                // explicit column list means values bind by column name rather than by the table's
                // column order, so the insert does not depend on how the columns are physically
                // ordered.
                string strCommand = String.Format(@"ALTER PROCEDURE [compatibilityVersions].[CreateCompatibilityVersion]
    @InstallationType tinyint,
    @SchemaVersion int,
    @MinVersion char(20), 
   @Version char(20),
    @AACompanyCode tinyint
AS     
BEGIN
    SET NOCOUNT ON;
    INSERT INTO CompatibilityVersions (InstallationType, SchemaVersion, MinVersion, Version, AACompanyCode)
   VALUES (@InstallationType, @SchemaVersion, @MinVersion, @Version, @AACompanyCode);
END;");

                var resultTask = DatabaseUtils.ExecuteNonQuery(connection, strCommand);
                // Wait blocks until the ALTER completes. An exception here ends in the catch.
                resultTask.Wait();

                return resultTask.Result;
            }
            catch
            {
                // Any failure, including a missing procedure, is returned only as false.
                return false;
            }
        }
    }
}
