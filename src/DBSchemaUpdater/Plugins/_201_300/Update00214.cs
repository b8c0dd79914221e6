/*
 * Adds a stored procedure that counts dbo.RemotePDs rows matching an installation, a system and a
 * RemotePDType. The step's metadata is exposed through overridden properties, and ApplyUpdate
 * sends the SQL through DatabaseUtils and blocks until it finishes.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._201_300
{
    public class Update00214 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        #region Public Metadata Properties

        public override Guid ID
        {
            get
            {
                // The ID is rebuilt from the type's full name only while the field still holds
                // Guid.Empty. After that, the cached value is returned.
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
                return "Add [remotePDs].[ GetNumRemotePDsByType] stored Procedure";
            }
        }
        public override int SchemaVersion
        {
            get
            {
                return 214;
            }
        }
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 07, 25);
                }
                return _ReleaseDateTime;
            }
        }

        #endregion

        public IDatabaseUpdatePlugin Clone()
        {
            // The copy is shallow, so it shares the cached field values.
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

                // The procedure created is [remotePDs].[GetNumRemotePDsByRemotePDType]. All three
                // filters must match, and a missing argument counts as 0. For example,
                // @IDInstallation = 2 and @RemotePDType = 4 count the rows with IDInstallation 2,
                // IDSystem 0 and RemotePDType 4.
                string strCommand = String.Format(@"
CREATE PROCEDURE [remotePDs].[GetNumRemotePDsByRemotePDType]
   @IDInstallation int = 0,
   @IDSystem int = 0,
    @RemotePDType int = 0   
AS
BEGIN   
   SET NOCOUNT ON;    
   SELECT COUNT (*) FROM dbo.RemotePDs WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND (RemotePDType = @RemotePDType)
END");

                var resultTask = DatabaseUtils.ExecuteNonQuery(connection, strCommand);
                // ExecuteNonQuery returns a task. Wait turns it into a blocking call, and its
                // Boolean Result becomes this method's result.
                resultTask.Wait();

                return resultTask.Result;
            }
            catch
            {
                return false;
            }
        }
    }
}
