/*
 * Redefines List.GetListRecordVersionByID as schema update 10691 so that it returns a single value
 * for an (IDInstallation, IDSystem, IDList) triple. When a row exists, that value is its stored
 * RecordVersion. When no row exists yet, the procedure inserts one with version 1 and returns 1.
 * ApplyUpdate sends the ALTER statement over the connection and returns what that call reported.
 */
using System;
using System.Collections.Generic;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdater.Utils.Misc;
using System.Threading.Tasks;
 
namespace DBSchemaUpdater.Plugins._10601_10700
{
    /// <summary>
    /// Update the stored procedure Listrecordversion
    /// </summary>
    public class Update10691 : DatabaseUpdatePluginBase , IDatabaseUpdatePlugin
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
                // Descriptive text only; ApplyUpdate does not read it.
                return 
@"Alter the stored proceudre [List].[GetListRecordVersionByID]";
            }
        }

        /// <see cref="DatabaseUpdatePluginBase.SchemaVersion"/>
        public override int SchemaVersion
        {
            get
            {
                return 10691;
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
            // The two IF blocks exclude each other because @ListVersion does not change between
            // them. For example, a first call with 1, 0, 7 finds no row, inserts (1, 0, 7, 1) and
            // returns 1; a later call returns whatever RecordVersion that row holds by then. The
            // range and summary procedures read a missing row as 0, while this one creates the row
            // with 1.
            try
            {
                // first, check the type of connection
                if (DatabaseUtils.IsConnectionReadyForExecuteACommand(connection) == false)
                    return false;
                // set query
                string query =
@"ALTER PROCEDURE [List].[GetListRecordVersionByID]
 @IDInstallation int = 0,
 @IDSystem int = 0,
 @IDList int = 0 
AS
BEGIN
   SET NOCOUNT ON;
   
   DECLARE @ListVersion Int;

   SET @ListVersion = (SELECT  RecordVersion FROM dbo.ListRecordVersion WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (IDList = @IDList))

   IF (@ListVersion IS NOT NULL)
   BEGIN
      SELECT @ListVersion;
   END

   IF (@ListVersion IS NULL)
   BEGIN
      INSERT INTO dbo.ListRecordVersion (IDInstallation, IDSystem, IDList, RecordVersion) VALUES(@IDInstallation, @IDSystem, @IDList, 1) 
      SELECT 1
   END

   
END;";

                // execute query

                Task<bool> t = DatabaseUtils.ExecuteNonQuery(connection, query);
                // Blocks until the ALTER completes so the result can be returned synchronously.
                t.Wait();
                return t.Result;
            }
            catch
            {
               }
            // Only reached after an exception in the try block.
            return false;
        }
        #endregion // interface IDatabaseUpdatePlugin
    }
}
