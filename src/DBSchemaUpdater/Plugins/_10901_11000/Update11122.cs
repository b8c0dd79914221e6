/*
 * Registers schema version 11122, which redefines [systems].[CheckIfAnyCKeyProgrammed].
 * ApplyUpdate checks the connection, runs the ALTER script synchronously and returns its bool
 * result, or false on any exception.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._10901_11000
{
    public class Update11122 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;

        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());

                return _Guid;
            }
        }

        public override string Description => "Fix stored procedure [systems].[CheckIfAnyCKeyProgrammed]";

        public override int SchemaVersion => 11122;

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                    _ReleaseDateTime = new DateTime(2016, 09, 29);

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
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // The procedure returns a one-row result of 1 or 0 instead of an OUTPUT parameter.
                // It skips CKeys with CKeyType 1 or 2. Any other CKey in the installation and
                // system counts if CLIQIdentity_Group or CLIQIdentity_ID is positive, if
                // ProgrammingInfo_Mode is 2, or if Lockings has the bit with value 2 set. For
                // example, Lockings 6 gives 6 & 2 = 2 and counts, while Lockings 5 gives 0. TOP 1
                // inside EXISTS only needs one matching row.
                string Query = @"ALTER PROCEDURE [systems].[CheckIfAnyCKeyProgrammed]
   @IDInstallation int = 0,
    @IDSystem int = 0
AS
BEGIN
   SET NOCOUNT ON;   

   IF EXISTS
         (SELECT TOP 1 1 from dbo.CKeys where 
         (IDInstallation = @IDInstallation) AND 
         (IDSystem = @IDSystem) AND
            (CKeyType <> 1) AND
         (CKeyType <> 2) AND
         (
            (CLIQIdentity_Group > 0) OR
            (CLIQIdentity_ID > 0) OR 
            (ProgrammingInfo_Mode = 2) OR
            ((Lockings & 2) <> 0))
         )
         SELECT 1
      ELSE
         SELECT 0
         
   
END;";

                // The script only defines the procedure, so Result reports whether the ALTER
                // succeeded, not any 1 or 0 the procedure would return.
                Task<bool> querytask = DatabaseUtils.ExecuteNonQuery(connection, Query);
                querytask.Wait();
                return querytask.Result;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
