/*
 * Redefines resellers.GetResellerField so that field number 4 returns ResellerNumber, alongside
 * the mobile phone, email and phone prefix fields. Like the other plugins, the class caches its ID
 * and release date and exposes Description and SchemaVersion. ApplyUpdate runs one ALTER PROCEDURE
 * batch, and Applied and AppliedDateTime forward to the base class.
 */
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._27001_29000
{
    public class Update27003 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
#region Properties
        private Guid _Guid;
        public override Guid ID
        {
            get { 
                if (_Guid == default(System.Guid))
                {
                    // Derived from the full type name, so renaming or moving the class changes the
                    // ID.
                    _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "ALTER PROCEDURE [resellers].[GetResellerField] Add ResellerNumber";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 27003;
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

// @IDField picks one column: 1 MobilePhone, 2 Email, 3 PrefixPhone, 4 ResellerNumber, and anything
// else NULL; the row's RecordVersion comes back beside it. For example, @IDField = 4 with an
// existing @IDReseller gives that reseller's number and version, while an unknown reseller ID
// gives no row at all. The value column has no name, so callers must read it by position. These
// field numbers must stay in step with SetResellerField in Update27004.
string sSQLCommand = @"ALTER PROCEDURE [resellers].[GetResellerField] 
	@IDReseller int,
    @IDField int 
AS
BEGIN
	SET NOCOUNT ON;
	SELECT 
		CASE @IDField
			WHEN 1 THEN MobilePhone
			WHEN 2 THEN Email
			WHEN 3 THEN PRefixPhone
            WHEN 4 THEN ResellerNumber
					ELSE NULL
	END , RecordVersion FROM dbo.Resellers WHERE ID = @IDReseller
END;";

                // Wait blocks until SQL Server has run the ALTER. A failure inside surfaces as an
                // exception and lands in the catch.
                var task = DatabaseUtils.ExecuteNonQuery(connection, sSQLCommand);
                task.Wait();
                return task.Result;
            }
            catch
            {
                // Any exception becomes false.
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
