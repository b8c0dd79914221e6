/*
 * Redefines cKeys.GetCKeyField so that a caller can read a single field of one CKeys row, now
 * including CatalogNr, together with that row's RecordVersion. The class follows the shared plugin
 * shape. It has a cached ID and release date, a Description and SchemaVersion, ApplyUpdate running
 * one ALTER PROCEDURE batch, and explicit Applied and AppliedDateTime that forward to the base
 * class.
 */
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._27001_29000
{
    public class Update27007 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
#region Properties
        private Guid _Guid;
        public override Guid ID
        {
            get { 
                // default(Guid) means not yet computed. The value comes from the full type name,
                // so renaming or moving the class changes it.
                if (_Guid == default(System.Guid))
                {
                    _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get
            {
                return "ALTER PROCEDURE [cKeys].[GetCKeyField] ";
            }
        }

        public override int SchemaVersion
        {
            get
            {
                return 27007;
            }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2017, 07, 05);
                }
                return _ReleaseDateTime;
            }
        }

        #endregion

        /// <summary>
        /// Shallow copy; any ID or release date already cached is copied with it.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        #region Methods

        /// <summary>
        /// Returns false without touching the database when the connection is not ready. It also
        /// returns false when the ALTER itself fails, for example because CKeys does not yet have
        /// the CatalogNr column that Update27006 adds.
        /// </summary>
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

// @IDField picks the column by the field setter's numbers: 1 Name, 2 AlternativeMarking, 3 Notes,
// 4 ForCLIQConnect (as text, so the other columns keep their string type), 5 CatalogNr. Any other number
// gives NULL together with the row's RecordVersion. A key that matches no row gives an empty
// result set, not a NULL row. New field numbers must match whatever the field setter uses.
string sSQLCommand = @"ALTER PROCEDURE [cKeys].[GetCKeyField] 
	@IDInstallation int,
    @IDSystem int,
    @IDCKey int,
    @IDField int 
AS
BEGIN
	SET NOCOUNT ON;
	SELECT 
		CASE @IDField
			WHEN 1 THEN Name
			WHEN 2 THEN AlternativeMarking
			WHEN 3 THEN Notes
            WHEN 4 THEN CONVERT(Varchar(1), ForCLIQConnect)
            WHEN 5 THEN CatalogNr
					ELSE NULL
	END , RecordVersion FROM dbo.CKeys WHERE 
        (IDInstallation = @IDInstallation) AND 
        (IDSystem = @IDSystem) AND
        (ID = @IDCKey)
END;";

                var task = DatabaseUtils.ExecuteNonQuery(connection, sSQLCommand);
                // Wait blocks until the ALTER has run. A SQL error surfaces from here as an
                // AggregateException and is caught below.
                task.Wait();
                return task.Result;
            }
            catch
            {
                // Every exception becomes false, so the caller cannot tell a missing column from a
                // lost connection.
                return false;
            }

            #endregion
        }
        #region explicit methods
        /// <summary>
        /// Forwards to base.Applied and base.AppliedDateTime, so the interface and the base class
        /// always see one value.
        /// </summary>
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
