/*
 * Alters [localPDs].[CreateLocalPD] so that it inserts a LocalPDs row without Pickmarked or
 * PublicID values. ID and ReleaseDateTime are computed once and cached. ApplyUpdate checks the
 * connection, sends the ALTER text through DatabaseUtils.ExecuteNonQuery and waits for it. It
 * returns the task's result, or false when the check fails or anything throws.
 */
using System;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
using System.Threading.Tasks;

namespace DBSchemaUpdater.Plugins._10200_10400
{
    public class Update10217 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {

        #region Attributes

        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        #endregion

        #region Properties

        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    // Name-based value from GuidUtils.DnsNamespace and the full type name, stored
                    // in _Guid after the first read.
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "Edit Stored Procedure [localPDs].[CreateLocalPD] to delete  Pickmarked and PublicID";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 10217;
            }
        }

        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2015, 10, 19);
                }

                return _ReleaseDateTime;
            }
        }

        #endregion

        #region Update methods

        public IDatabaseUpdatePlugin Clone()
        {
            // This is a shallow copy that keeps any ID and release date already cached.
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

                // Lockings defaults to 16 and SetupInfo_Setup to 0, and SetupInfo_DateTime also
                // has a fixed default. Deleted has no default and must be passed. @Label is cut
                // short to 25 characters. Columns and values are paired by position, so both lists
                // must change together.
                string CommandText = 
@"ALTER PROCEDURE [localPDs].[CreateLocalPD]
    @IDInstallation int,
   @IDSystem int,
   @ID int,
   @Name varchar(100), 
   @Notes Text,
    @Label char(25),
   @LocalPDType tinyint,    
    @Deleted bit,
    @Lockings tinyint = 16,
    @SetupInfo_Setup bit = 0,
    @SetupInfo_DateTime DateTime2 = '1900-01-01 00:00:00'
AS     
BEGIN
    SET NOCOUNT ON;
    INSERT INTO LocalPDs (IDInstallation, IDSystem, ID, Name, Label, Notes, LocalPDType, Deleted,  
        Lockings, SetupInfo_Setup, SetupInfo_DateTime)
   VALUES (@IDInstallation, @IDSystem, @ID, @Name, @Label, @Notes, @LocalPDType, @Deleted,  
        @Lockings, @SetupInfo_Setup, @SetupInfo_DateTime)
END;";
                Task<bool> AuxTask = DatabaseUtils.ExecuteNonQuery(connection, CommandText);
                // Blocks until the command finishes. A faulted task throws here into the catch.
                AuxTask.Wait();

                return AuxTask.Result;
            }
            catch
            {
                return false;
            }
        }

        #endregion
    }
}
