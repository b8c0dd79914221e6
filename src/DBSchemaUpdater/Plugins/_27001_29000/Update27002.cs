/*
 * Redefines resellers.CreateNewReseller so that it also takes @ResellerNumber, stores it in the
 * ResellerNumber column added by Update27001, and then returns the new row. The class follows the
 * common update plugin shape. It has a cached ID and release date, a Description and
 * SchemaVersion, ApplyUpdate running one ALTER PROCEDURE batch, and explicit Applied and
 * AppliedDateTime that forward to the base class.
 */
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._27001_29000
{
    public class Update27002 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
#region Properties
        private Guid _Guid;
        public override Guid ID
        {
            get { 
                if (_Guid == default(System.Guid))
                {
                    // The ID comes from the full type name, so renaming or moving the class
                    // changes it.
                    _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "ALTER PROCEDURE [resellers].[CreateNewReseller] Add ResellerNumber";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 27002;
            }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2017, 07, 04);
                }
                return _ReleaseDateTime;
            }
        }

        #endregion

        public IDatabaseUpdatePlugin Clone()
        {
            // Shallow copy that keeps any cached ID and release date.
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        #region Methods

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

// @ResellerNumber has no default, so after this change every call to the procedure must supply it,
// even as NULL; only @ID and @ResellerID may be left out. The row is inserted with the given @ID.
// The closing SELECT returns the rows whose ID equals @ID, so the caller reads back what it just
// wrote.
string sSQLCommand = @" ALTER PROCEDURE [resellers].[CreateNewReseller]	
	@ID int = 0,
	@ResellerID varchar(36) = null,
    @DisplayName nvarchar(255),
    @ActivationCode varchar(255),
	@Email varchar(100), 
	@MobilePhone varchar(16),
    @PrefixPhone varchar(10),
    @ResellerNumber varchar(255)
AS
BEGIN
	SET NOCOUNT OFF;
  
    INSERT INTO dbo.Resellers (ID, ResellerID, DisplayName, ActivationCode, Email, MobilePhone, PrefixPhone, ResellerNumber) 
	VALUES (@ID, @ResellerID, @DisplayName, @ActivationCode, @Email, @MobilePhone, @PrefixPhone, @ResellerNumber)										

    SELECT * FROM Resellers WHERE (ID = @ID)

END ;";

                // The batch is sent as one command. If Resellers has no ResellerNumber column, the
                // ALTER fails and the method returns false through the catch.
                var task = DatabaseUtils.ExecuteNonQuery(connection, sSQLCommand);
                task.Wait();
                return task.Result;
            }
            catch
            {
                // Every exception, whether from the connection or from SQL Server, becomes false.
                return false;
            }

        }

        #endregion
        #region explicit methods
        bool IDatabaseUpdatePlugin.Applied
        {
            get
            {
                return base.Applied;
            }

            set
            {
                base.Applied = value;
            }
        }
        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get
            {
                return base.AppliedDateTime;
            }

            set
            {
                base.AppliedDateTime = value;
            }
        }
        #endregion
    }
}
