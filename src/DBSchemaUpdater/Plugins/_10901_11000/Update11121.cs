/*
 * Registers schema version 11121, which redefines [eulamanagement].[SetPrivacyPolicy]. ApplyUpdate
 * runs the ALTER script only if the connection is ready, blocks for its bool result and returns
 * false on any exception.
 */
using System;
using System.Threading.Tasks;
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._10901_11000
{
    public class Update11121 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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

        public override string Description => "Fix stored procedure [eulamanagement].[SetPrivacyPolicy]";

        public override int SchemaVersion => 11121;

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                    _ReleaseDateTime = new DateTime(2016, 09, 13);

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

                // The procedure inserts or updates. If dbo.EULAManagement has no rows at all it
                // inserts one holding only PrivacyPolicy. Otherwise an UPDATE with no WHERE clause
                // writes the value into every row. The EXISTS test checks for rows, not for a
                // non-null value, so a row whose PrivacyPolicy is NULL still leads to the update
                // branch. Calling with no argument writes NULL.
                string Query = @"ALTER PROCEDURE [eulamanagement].[SetPrivacyPolicy]     
   @PrivacyPolicy varbinary(max) = null
AS     
BEGIN
    SET NOCOUNT ON;

    IF NOT EXISTS (SELECT PrivacyPolicy FROM dbo.EULAManagement)
      BEGIN  
       INSERT INTO dbo.EULAManagement (PrivacyPolicy) VALUES (@PrivacyPolicy);
      END;
    ELSE
    BEGIN
      UPDATE dbo.EULAManagement SET PrivacyPolicy = @PrivacyPolicy;
    END;
END;";

                Task<bool> querytask = DatabaseUtils.ExecuteNonQuery(connection, Query);
                querytask.Wait();
                return querytask.Result;
            }
            catch (Exception)
            {
                // Exceptions from the connection check, the execution or Wait all end here as
                // false.
                return false;
            }
        }
    }
}
