/*
 * Defines schema update 70, which creates the stored procedure that inserts a complete key group
 * row. ApplyUpdate checks the connection through DatabaseUtils, executes the CREATE PROCEDURE text
 * as a non-query, blocks on the returned Task<bool> and returns its result, mapping any exception
 * to false.
 */
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.Data.SqlClient;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins
{
    public class Update00070 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Attributes

        /// <summary>
        /// A default Guid here marks the identifier as not yet computed; the ID getter fills it on
        /// first read.
        /// </summary>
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
                return "Create the stored proc [keyGroups].[CreateKeyGroup]";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 70;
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
            // MemberwiseClone copies both cached fields into the new instance.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // The INSERT column list and VALUES list are paired by position, not by name. Both
                // lists name Counters_NextElectronicKeyCLIQIdentityID before
                // Counters_NextElectronicKeyPublicID, the reverse of the parameter declarations.
                // Reordering one list without the other would write each counter into the other's
                // column. All eighteen parameters are required and none has a default. The
                // procedure takes ID from the caller rather than producing one.
                string Query = "CREATE PROCEDURE [keyGroups].[CreateKeyGroup]\r\n    @IDInstallation int,\r\n   @IDSystem int,\r\n    @IDMechanicalPosition int,\r\n   @ID int,\r\n   @Name varchar(100), \r\n   @Notes Text,\r\n   @KeyGroupType tinyint,\r\n    @KeyGroupTypeApplied bit,   \r\n    @Deleted bit,\r\n    @Pickmarked bit,\r\n    @HasElectronicKeys bit,\r\n    @CLIQIdentity_Group int,\r\n    @CLIQIdentity_ID int,\r\n    @Counters_NextElectronicKeyPublicID int,\r\n    @Counters_NextElectronicKeyCLIQIdentityID int,\r\n    @PublicID1 int,\r\n    @PublicID2 int,\r\n    @PublicID3 int\r\nAS     \r\nBEGIN\r\n    SET NOCOUNT ON;\r\n    INSERT INTO KeyGroups (IDInstallation, IDSystem, IDMechanicalPosition, ID, Name, Notes, KeyGroupType, KeyGroupTypeApplied, Deleted, Pickmarked, HasElectronicKeys, \r\n        CLIQIdentity_Group, CLIQIdentity_ID, Counters_NextElectronicKeyCLIQIdentityID, Counters_NextElectronicKeyPublicID, PublicID1, PublicID2, PublicID3)\r\n   VALUES                              (@IDInstallation, @IDSystem, @IDMechanicalPosition, @ID, @Name, @Notes, @KeyGroupType, @KeyGroupTypeApplied, @Deleted, @Pickmarked, \r\n        @HasElectronicKeys, @CLIQIdentity_Group, @CLIQIdentity_ID, @Counters_NextElectronicKeyCLIQIdentityID, @Counters_NextElectronicKeyPublicID, @PublicID1, @PublicID2, @PublicID3)\r\nEND;";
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
