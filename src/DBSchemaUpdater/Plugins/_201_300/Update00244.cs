/*
 * Creates a stored procedure that lists the Downloaders rows for one major version and
 * installation. The versioned metadata identifies the step, and ApplyUpdate checks the connection,
 * then runs the CREATE PROCEDURE and waits for the Boolean outcome.
 */
using DBSchemaUpdater.Utils.Misc;
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;
using System.Data.SqlClient;

namespace DBSchemaUpdater.Plugins._201_300
{
    public class Update00244 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        #region Public Metadata Properties

        public override Guid ID
        {
            get
            {
                // The ID is computed lazily from the type's full name, with Guid.Empty acting as
                // the "not computed" marker.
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
                return "Creation of the Stored Procedure [downloaders].[GetLastMinorVersionByMajorVersion] ";
            }
        }
        public override int SchemaVersion
        {
            get
            {
                return 244;
            }
        }
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2014, 08, 14);
                }
                return _ReleaseDateTime;
            }
        }

        #endregion

        /// <summary>
        /// The clone shares nothing mutable, but it does copy the cached fields.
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

                // The procedure returns all matching rows, not just one, sorted by Version_Minor
                // from highest to lowest. With minor versions 3, 7 and 5, the first row is 7.
                // Because @IDInstallation is tinyint, it accepts only values from 0 to 255.
                string strCommand = String.Format(@"CREATE PROCEDURE [downloaders].[GetLastMinorVersionByMajorVersion]
    @Version_Major int,
    @IDInstallation tinyint
AS
BEGIN
   SET NOCOUNT ON;
   SELECT * FROM Downloaders WHERE (Version_Major = @Version_Major) AND (IDInstallation = @IDInstallation) ORDER BY Version_Minor DESC;
END;");

                var resultTask = DatabaseUtils.ExecuteNonQuery(connection, strCommand);
                // Wait blocks until the task finishes. Its failures are rethrown and end in the
                // catch.
                resultTask.Wait();

                return resultTask.Result;
            }
            catch
            {
                // Any error, including an already existing procedure, is reported only as false.
                return false;
            }
        }
    }
}
