/*
 * Defines schema update 69, which creates the stored procedure that overwrites the editable
 * columns of one key group row. ApplyUpdate first asks DatabaseUtils whether the connection can
 * run a command and returns false if not. It then executes the CREATE PROCEDURE text synchronously
 * by waiting on the Task<bool> from ExecuteNonQuery.
 */
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins
{
    public class Update00069 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Attributes

        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        #endregion

        #region IDatabaseUpdatePlugin Members

        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Create the stored proc [keyGroups].[UpdateKeyGroupByID]";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 69;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 7, 23);
                }
                return _ReleaseDateTime;
            }
        }

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // An unusable connection yields false before any SQL is sent.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // The procedure has no BEGIN/END, so its body runs to the end of the batch, which
                // here is the single UPDATE. The three key parameters only select the row and are
                // never assigned. IDMechanicalPosition and the PublicID columns are not among the
                // updated columns. None of the fourteen parameters has a default, so callers must
                // pass all of them even to change one column. A key with no matching row updates
                // nothing.
                string Query = "CREATE PROCEDURE [keyGroups].[UpdateKeyGroupByID]\r\n    @IDInstallation int,\r\n   @IDSystem int,\r\n   @ID int,\r\n   @Name varchar(100), \r\n   @Notes Text,\r\n   @KeyGroupType tinyint,\r\n    @KeyGroupTypeApplied bit,   \r\n    @Deleted bit,\r\n    @Pickmarked bit,\r\n    @HasElectronicKeys bit,\r\n    @CLIQIdentity_Group int,\r\n    @CLIQIdentity_ID int,\r\n    @Counters_NextElectronicKeyPublicID int,\r\n    @Counters_NextElectronicKeyCLIQIdentityID int\r\nAS     \r\n    SET NOCOUNT ON;\r\n    UPDATE dbo.KeyGroups SET \r\n        Name = @Name, \r\n        Notes = @Notes, \r\n        KeyGroupType = @KeyGroupType, \r\n        KeyGroupTypeApplied = @KeyGroupTypeApplied, \r\n        Deleted = @Deleted, \r\n        Pickmarked = @Pickmarked,\r\n        HasElectronicKeys = @HasElectronicKeys,\r\n        CLIQIdentity_Group = @CLIQIdentity_Group,\r\n        CLIQIdentity_ID = @CLIQIdentity_ID,\r\n        Counters_NextElectronicKeyPublicID = @Counters_NextElectronicKeyPublicID,\r\n        Counters_NextElectronicKeyCLIQIdentityID = @Counters_NextElectronicKeyCLIQIdentityID\r\nWHERE (IDInstallation = @IDInstallation AND IDSystem = @IDSystem AND ID = @ID);";
                Task<bool> RetVal = DatabaseUtils.ExecuteNonQuery(connection, Query);
                RetVal.Wait();
                return RetVal.Result;
            }
            catch
            {
                return false;
            }
        }

        #endregion
    }
}
