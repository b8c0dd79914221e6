/*
 * Redefines resellers.SetResellerField so that field number 4 writes ResellerNumber, matching the
 * numbers GetResellerField uses in Update27003. The class is an update plugin like its neighbours.
 * It has a cached ID and release date, a Description and SchemaVersion, ApplyUpdate running one
 * ALTER PROCEDURE batch, and explicit Applied and AppliedDateTime that forward to the base class.
 */
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._27001_29000
{
    public class Update27004 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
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
                return "ALTER PROCEDURE [resellers].[SetResellerField] Add ResellerNumber";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 27004;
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

// Every column is assigned, but only the one matching @IDField gets @FieldValue; the others are
// set to themselves. An unknown field number therefore changes no data yet still increments
// RecordVersion. The OUTPUT clause captures the new version into the table variable, and
// @NewRecordVersion is read from it; for example, a row at version 7 updated with @IDField = 4
// stores the number and returns 8. When no row matches @IDReseller, the table variable stays empty
// and @NewRecordVersion keeps whatever the caller passed in.
string sSQLCommand = @"ALTER PROCEDURE [resellers].[SetResellerField] 
    @IDReseller int,
    @IDField int,
    @FieldValue nvarchar(MAX),
	@NewRecordVersion int OUTPUT
AS
BEGIN
	SET NOCOUNT OFF;

	DECLARE @TempTable TABLE (RecordVersion int)	

	UPDATE Resellers SET 
			MobilePhone = (CASE WHEN @IDField = 1 THEN @FieldValue ELSE MobilePhone END),
			Email = (CASE WHEN @IDField = 2 THEN @FieldValue ELSE Email END),
			PrefixPhone = (CASE WHEN @IDField = 3 THEN @FieldValue ELSE PrefixPhone END),
            ResellerNumber = (CASE WHEN @IDField = 4 THEN @FieldValue ELSE ResellerNumber END),
            RecordVersion = RecordVersion + 1 
		OUTPUT INSERTED.RecordVersion INTO @TempTable
		WHERE ID = @IDReseller

	SELECT TOP 1 @NewRecordVersion = RecordVersion FROM @TempTable
	
END  ;";

                // The ALTER fails if Resellers has no ResellerNumber column, and that ends in the
                // catch as false.
                var task = DatabaseUtils.ExecuteNonQuery(connection, sSQLCommand);
                task.Wait();
                return task.Result;
            }
            catch
            {
                // Any exception becomes false, with no detail kept.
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
