using DBSchemaUpdater.Utils.Misc;
using System;

using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
namespace DBSchemaUpdater.Plugins._10100_10200
{
    /// <summary>
    /// Schema step 10737: alters [companyCounters].[GetNextIDElectronicProduct] so it returns only
    /// the next electronic product ID.
    /// </summary>
    public class Update10737 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Private Fields

        private Guid _Guid = default (Guid);
        private DateTime _ReleaseDateTime = default(DateTime);

        #endregion Private Fields

        #region Public Properties

        /// <summary>
        /// Gets a unique identifier for the plugin.
        /// </summary>
        public override Guid ID
        {
            get
            {
                // A stable name-based Guid, computed once from the type name.
                if (_Guid == default (Guid))
                {
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, this.GetType().ToString());
                }
                return _Guid;
            }
        }

        public override string Description
        {
            get { return "Alter Sotred Procedure [companyCounters].[GetNextIDElectronicProduct] to delete AACompanyCode"; }
        }

        public override int SchemaVersion
        {
            get { return 10737; }
        }
        /// <summary>
        /// Gets a with the plugin release date and time
        /// </summary>
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                    _ReleaseDateTime = new DateTime(2016, 3, 17);
                return _ReleaseDateTime;
            }
        }
        #endregion Public Properties

        #region Public Methods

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

                // The procedure increments the counter and then returns the value from before the
                // increment. If NextIDElectronicProduct is 100, it becomes 101 and 100 is handed
                // out. The UPDATE has no WHERE, so every row in CompanyCounters is incremented,
                // and its OUTPUT clause returns one value per row.
                string commandText = @"ALTER PROCEDURE [companyCounters].[GetNextIDElectronicProduct]
AS
BEGIN
   SET NOCOUNT ON;
   UPDATE CompanyCounters SET NextIDElectronicProduct = NextIDElectronicProduct + 1 
   OUTPUT inserted.NextIDElectronicProduct - 1
END;";
                var t = DatabaseUtils.ExecuteNonQuery(connection, commandText);
                t.Wait();
                return t.Result;
            }
            catch
            {
                return false;
            }
        }

        #endregion Public Methods
    }
}
