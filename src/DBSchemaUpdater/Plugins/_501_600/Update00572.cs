/*
 * Drops the stored procedure [systemIDCards].[GetIDCardPINCodes], which Update00565 created. ID
 * and release date are computed on first read and cached in the fields. ApplyUpdate checks that
 * the connection is ready, executes the DROP statement synchronously, and returns its bool result,
 * mapping any exception to false.
 */
using DBSchemaUpdaterCommon;
using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using System;
using Convert = System.Convert;

namespace DBSchemaUpdater.Plugins._501_600
{
    public class Update00572 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        #region Fields

        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        #endregion Fields

        #region Properties

        /// <inheritdoc />
        public override Guid ID
        {
            get
            {
                // A default Guid in _Guid means the ID has not yet been derived.
                if (_Guid == default(Guid))
                    _Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());

                return _Guid;
            }
        }

        /// <inheritdoc />
        public override string Description
        {
            get
            {
                return "Drop the Stored Proc [systemIDCards].[GetIDCardPINCodes]";
            }
        }

        /// <inheritdoc />
        public override int SchemaVersion
        {
            get
            {
                return 572;
            }
        }

        /// <inheritdoc />
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                    _ReleaseDateTime = new DateTime(2015, 1, 16);

                return _ReleaseDateTime;
            }
        }

        #endregion Properties

        #region Methods

        /// <inheritdoc />
        public new IDatabaseUpdatePlugin Clone()
        {
            // MemberwiseClone copies the cached ID and release date into the new instance.
            return (IDatabaseUpdatePlugin)MemberwiseClone();
        }

        /// <inheritdoc />
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                // This errors if the procedure does not exist, and the step then reports false.
                // Any code still calling this procedure stops working once this step has run.
                var query = "DROP PROCEDURE [systemIDCards].[GetIDCardPINCodes];";
                var t = DatabaseUtils.ExecuteNonQuery(connection, query);
                t.Wait();
                return t.Result;
            }
            catch (Exception)
            {
                // Any error during the check or the drop ends here as false.
                return false;
            }
        }

        #endregion Methods
    }
}
