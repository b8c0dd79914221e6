/*
 * Redefines the stored procedure that inserts a mechanical key, as schema step 96. The new
 * definition takes an optional @Lockings parameter and stores it. ApplyUpdate checks the
 * connection and sends the ALTER PROCEDURE batch. It waits synchronously for the result, and any
 * exception becomes false.
 */
using System;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using DBSchemaUpdaterCommon;

namespace DBSchemaUpdater.Plugins
{
    public class Update00096 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
            get { return "Update of the storedProcedure [mechanicalKeys].[CreateMechanicalKey]"; }
        }

        public override int SchemaVersion
        {
            get { return 96; }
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

                // The Lockings column written here is added by step 91, and the procedure must
                // already exist for ALTER to succeed. @Lost, @Broken, @IDKeyholder, @Pickmarked
                // and @Lockings have defaults. Every other parameter has no default and must be
                // supplied, or the call fails. Deleted is always stored as 0. Omitting @Lockings
                // stores 16, unlike the 0 that the column default gave to existing rows. The text
                // contains no braces, which keeps String.Format from throwing.
                var query = String.Format(@"ALTER PROCEDURE [mechanicalKeys].[CreateMechanicalKey]
    @IDInstallation int,
   @IDSystem int,
   @IDMechanicalPosition int,
   @ID int,
   @Name char(50), 
   @Marking char(25),
   @AlternativeMarking char(25),   
   @Notes Text,
   @CreationPlace tinyint,
   @Lost bit = 0,
   @Broken bit = 0,
    @IDKeyholder int = 0,
    @PublicID1 int,
    @PublicID2 int,
    @PublicID3 int,
    @Pickmarked bit = 0,
    @Lockings tinyint = 16
AS
BEGIN
   SET NOCOUNT ON;
    INSERT INTO MechanicalKeys (IDInstallation, IDSystem, IDMechanicalPosition, ID, Name, Marking, AlternativeMarking, Notes, CreationPlace, Lost, Broken, IDKeyHolder, 
            Deleted, PublicID1, PublicID2, PublicID3, Pickmarked, Lockings)
   VALUES (@IDInstallation, @IDSystem, @IDMechanicalPosition, @ID, @Name, @Marking, @AlternativeMarking, @Notes, @CreationPlace, @Lost, @Broken, @IDKeyHolder, 
            0, @PublicID1, @PublicID2, @PublicID3, 0, @Lockings);
END;");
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
