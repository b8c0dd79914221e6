/*
 * Redefines the stored procedure that inserts an electronic key, as schema step 99. The new
 * definition adds an optional @Lockings parameter and writes it to the Lockings column.
 * ApplyUpdate runs the ALTER PROCEDURE batch on the supplied connection and blocks until it
 * completes. It returns the command's bool result, or false when the connection is not ready or an
 * exception occurs.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins
{
    public class Update00099 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region IDatabaseUpdatePluginCreator

        private Guid _Guid = default(Guid);
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get { return "Update of the storedProcedure [electronicKeys].[CreateElectronicKey]"; }
        }

        public override int SchemaVersion
        {
            get { return 99; }
        }

        private DateTime _ReleaseDateTime = default(DateTime);
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 7, 25);
                }
                return _ReleaseDateTime;
            }
        }
        #endregion IDatabaseUpdatePluginCreator

        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        bool IDatabaseUpdatePlugin.Applied { get { return Applied; } set { Applied = value; } }

        DateTime IDatabaseUpdatePlugin.AppliedDateTime { get { return AppliedDateTime; } set { AppliedDateTime = value; } }

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection)) return false;

                // The Lockings column comes from step 94, and the procedure must already exist.
                // Only @Lockings has a default, of 16. Callers must pass every other parameter
                // explicitly, including @Deleted and @Pickmarked, which are stored as given. If
                // @Lockings is omitted, 16 is inserted, whereas rows present when the column was
                // added hold 0. A literal brace in this text would make String.Format throw, and
                // the catch would return false.
                var query = String.Format(@"ALTER PROCEDURE [electronicKeys].[CreateElectronicKey]
    @IDInstallation int,
   @IDSystem int,
    @IDMechanicalPosition int,
    @IDKeyGroup int,
   @ID int,
   @Name varchar(100), 
    @Marking char(25), 
    @AlternativeMarking char(25), 
   @Notes Text,
   @ElectronicKeyType tinyint,    
    @Deleted bit,
    @Pickmarked bit,    
    @CLIQIdentity_Group int,
    @CLIQIdentity_ID int,    
    @PublicID1 int,
    @PublicID2 int,
    @PublicID3 int,
    @Lockings tinyint = 16
AS     
BEGIN
    SET NOCOUNT ON;
    INSERT INTO ElectronicKeys (IDInstallation, IDSystem, IDMechanicalPosition, IDKeyGroup, ID, Name, Marking, AlternativeMarking, Notes, ElectronicKeyType, 
            Deleted, Pickmarked, CLIQIdentity_Group, CLIQIdentity_ID, PublicID1, PublicID2, PublicID3, Lockings)
   VALUES                              (@IDInstallation, @IDSystem, @IDMechanicalPosition, @IDKeyGroup, @ID, @Name, @Marking, @AlternativeMarking, @Notes, 
                @ElectronicKeyType, @Deleted, @Pickmarked, @CLIQIdentity_Group, @CLIQIdentity_ID, @PublicID1, @PublicID2, @PublicID3, @Lockings)
END;");
                // A failed ALTER leaves the previous procedure definition in place. Only the false
                // return tells the caller.
                var res = DatabaseUtils.ExecuteNonQuery(connection, query);
                res.Wait();
                return res.Result;
            }
            catch
            {
                return false;
            }
        }
    }
}
