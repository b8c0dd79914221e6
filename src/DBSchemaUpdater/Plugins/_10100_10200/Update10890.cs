/*
 * Registers schema step 10890, which creates
 * [cylinders].[SynchroniceAllCylindersOffsetByIDSystem]. That procedure lowers AccessesOffset by
 * one for non-deleted cylinders of one installation and system whose ID lies above a given
 * cylinder. The ID and release date are computed on first read and cached. ApplyUpdate turns any
 * exception into a false result.
 */
using Interfaces.Entities.AdminTool;
using System;
using System.Data.Common;
using System.Data.SqlClient;

namespace DBSchemaUpdater.Plugins._10100_10200
{
    using DBSchemaUpdaterCommon;
    using Interfaces.Entities.AdminTool;

    public class Update10890 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        public override Guid ID
        {
            get
            {
                // The empty Guid marks the value as not yet computed; it is then derived from
                // DnsNamespace and the type's full name and kept.
                if (_Guid == default(Guid))
                    _Guid = DBSchemaUpdater.Utils.Misc.GuidUtils.Create(DBSchemaUpdater.Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());
                return _Guid;
            }
        }
        public override string Description
        {
            get
            {
                return "Create the store procedure  [cylinders].[SynchroniceAllCylindersOffsetByIDSystem]";
            }
        }
        public override int SchemaVersion
        {
            get
            {
                return 10890;
            }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                    _ReleaseDateTime = new DateTime(2016, 4, 28);
                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            // Shallow copy, so cached fields are shared values in the clone.
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override Boolean ApplyUpdate(object connection)
        {
            try
            {
                // Returns false before sending any SQL when the connection is not ready.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;


                // Only rows with ID strictly greater than @IDCylinder change: with cylinders 3, 5
                // and 8 in the same system and @IDCylinder = 5, only cylinder 8 is updated, its
                // offset going from 4 to 3. Rows with Deleted set are left alone.
                var sCommand = @"  CREATE PROCEDURE [cylinders].[SynchroniceAllCylindersOffsetByIDSystem]
   -- Add the parameters for the stored procedure here
   @IDInstallation int = 0,
   @IDSystem int = 0,
   @IDCylinder int = 0   
AS
BEGIN
   UPDATE  cylinders  
      SET  AccessesOffset = AccessesOffset -1 
    WHERE  IDInstallation = @IDInstallation  AND  IDSystem = @IDSystem  AND  ID > @IDCylinder  AND Deleted = 0
END   ;";

                var task = DatabaseUtils.ExecuteNonQuery(connection, sCommand);
                // Blocks until the command completes; a fault raises an exception that the catch
                // converts to false.
                task.Wait();
                return task.Result;
            }
            catch
            {
                return false;
            }
        }


    }
}
