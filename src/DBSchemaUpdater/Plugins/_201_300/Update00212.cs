/*
 * Adds a stored procedure that counts dbo.CKeys rows for one installation and system, as one step
 * of a versioned schema upgrade. The properties identify the step, and ApplyUpdate checks the
 * connection, sends one CREATE PROCEDURE batch and waits for the result.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._201_300
{
    public class Update00212 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        #region Public Metadata Properties

        public override Guid ID
        {
            get
            {
                // An empty Guid means the ID has not been computed yet. The ID is built from the
                // type's full name, so renaming or moving the class changes it.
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
                return "Add [cKeys].[GetNumCKeys] stored Procedure";
            }
        }
        public override int SchemaVersion
        {
            get
            {
                return 212;
            }
        }
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 08, 11);
                }
                return _ReleaseDateTime;
            }
        }

        #endregion

        /// <summary>
        /// MemberwiseClone copies the cached _Guid and _ReleaseDateTime values into the copy.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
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

                // String.Format is given no arguments, so any brace added to this SQL must be
                // doubled. Both parameters default to 0, so EXEC with only @IDInstallation = 5
                // counts the rows where IDInstallation is 5 and IDSystem is 0.
                string strCommand = String.Format(@"
CREATE PROCEDURE [cKeys].[GetNumCKeys]
   @IDInstallation int = 0,
   @IDSystem int = 0
AS
BEGIN   
   SET NOCOUNT ON;    
   SELECT COUNT (*) FROM dbo.CKeys WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem)
END");

                var resultTask = DatabaseUtils.ExecuteNonQuery(connection, strCommand);
                // Wait blocks this thread. A failure in the task is rethrown here and becomes
                // false in the catch.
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
