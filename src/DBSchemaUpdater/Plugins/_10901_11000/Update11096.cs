/*
 * Creates keyAccesses.GetKeyAccessesCWMRangeByKeyTypeAndParentID, schema step 11096. The procedure
 * pages through KeyAccesses rows filtered by installation, system, key type and parent ID. For
 * each key it returns the ID and a slice of the Accesses bytes between two cylinder positions. It
 * also outputs the total number of matching keys and the record version for list 4, creating that
 * version row with value 1 when it is missing. ApplyUpdate checks the connection, runs the CREATE
 * script synchronously and converts every failure into false.
 */
using DBSchemaUpdaterCommon;
using Interfaces.Entities.AdminTool;
using System;

namespace DBSchemaUpdater.Plugins._10901_11000
{
   public class Update11096 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
   {
        #region Implementation of IDatabaseUpdatePlugin

        /// <summary>
        /// Stores the identifier once derived. The default Guid means the getter has not computed
        /// it yet.
        /// </summary>
        private Guid _Guid;
        /// <summary>
        /// Plugin unique identifier
        /// </summary>
        public override Guid ID
        {
            get
            {
                if (_Guid == new Guid())
                {
                    // Derived from the runtime type name, so the value is computed on the first
                    // read and cached afterwards.
                    _Guid = Utils.Misc.GuidUtils.Create(Utils.Misc.GuidUtils.DnsNamespace, this.GetType().ToString());
                }

                return _Guid;
            }
        }

        /// <summary>
        /// Plugin description
        /// </summary>
        public override string Description
        {
            get { return "Create store procedure [keyAccesses].[GetKeyAccessesCWMRangeByKeyTypeAndParentID] "; }
        }

        /// <summary>
        /// Schema version of this update
        /// </summary>
        public override int SchemaVersion
        {
            get { return 11096; }
        }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                // The fixed value is assigned on first read, and later reads return the stored
                // field.
                if (_ReleaseDateTime == new DateTime())
                {
                    _ReleaseDateTime = new DateTime(2016, 7, 21);
                }

                return _ReleaseDateTime;
            }
        }

        /// <summary>
        /// MemberwiseClone gives a shallow copy that keeps any cached identifier and date.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }


        /// <summary>
        /// Executes the update to the recieved connection
        /// </summary>
        /// <param name="connection">SqlConnection or OledbConnection which executes the script</param>
        /// <returns>True if successful</returns>
        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // Without a ready connection the method reports false and sends nothing.
                if (!DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                {
                    return false;
                }

                // The slice length is @ToCylinder - @FromCylinder + 1; for example, 3 to 5 returns
                // bytes 3, 4 and 5 of Accesses. @Down = 1 pages by ascending IDKey starting at
                // @FirstID inclusive. Otherwise it pages descending, ending at @FirstID. When
                // @FirstID is 0 or less, the page starts at the lowest or highest key. TOP
                // (@NumRecords) with the default 0 returns no rows. @Total ignores paging and
                // direction and counts every matching key.
                string query = "CREATE PROCEDURE [keyAccesses].[GetKeyAccessesCWMRangeByKeyTypeAndParentID] "
                                                + "\r\n    @IDInstallation int = -1,"
                                                + "\r\n   @IDSystem int = -1,"
                                                + "\r\n   @KeyType TinyInt = 0, "
                                                + "\r\n   @ParentID int = 0,"
                                                + "\r\n   @NumRecords int = 0,"
                                                + "\r\n   @FirstID int = 0,"
                                                + "\r\n   @FromCylinder int = 0,"
                                                + "\r\n   @ToCylinder int = 0,"
                                                + "\r\n   @Down bit = 0,"
                                                + "\r\n   @Total int OUTPUT,"
                                                + "\r\n   @ListRecordVersion int OUTPUT   "
                
                                                + "\r\nAS"
                                                + "\r\nBEGIN\r\n"
                                                + "   SET NOCOUNT ON;   "
                                                + "\r\n   "
                                                + "\r\n   if @Down = 1"
                                                + "\r\n   BEGIN"
                                                + "\r\n    if @FirstID > 0"
                                                + "\r\n      SELECT TOP (@NumRecords) IDKey, Substring(Accesses, @fromCylinder, (@ToCylinder - @FromCylinder + 1)) FROM KeyAccesses "
                                                    + "\r\n        WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND "
                                                    + "(KeyType = @KeyType) AND (ParentID = @ParentID) AND (IDKey >= @FirstID) ORDER BY IDKey ASC"
                                                + "\r\n     else"
                                                + "\r\n       SELECT TOP (@NumRecords) IDKey, Substring(Accesses, @fromCylinder, (@ToCylinder - @FromCylinder + 1)) FROM KeyAccesses "
                                                    + "\r\n        WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND "
                                                    + "(KeyType = @KeyType) AND (ParentID = @ParentID) ORDER BY IDKey ASC"
                                                + "\r\n   end else begin"
                                                + "\r\n      if @FirstID > 0"
                                                + "\r\n         SELECT TOP (@NumRecords) IDKey, Substring(Accesses, @fromCylinder, (@ToCylinder - @FromCylinder + 1)) FROM KeyAccesses "
                                                    + "\r\n        WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND "
                                                    + "(KeyType = @KeyType) AND (ParentID = @ParentID) AND (IDKey <= @FirstID) ORDER BY IDKey DESC"
                                                + "\r\n      else"
                                                + "\r\n         SELECT TOP (@NumRecords) IDKey, Substring(Accesses, @fromCylinder, (@ToCylinder - @FromCylinder + 1)) FROM KeyAccesses "
                                                    + "\r\n        WHERE (IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND "
                                                    + "(KeyType = @KeyType) AND (ParentID = @ParentID) ORDER BY IDKey DESC"
                                                + "\r\n   end"
                                                + "\r\n"
                                                + "\r\n   SELECT @TOTAL = (SELECT TOP 1 Count(1) FROM KeyAccesses WHERE (IDInstallation = @IDInstallation) AND "
                                                    + "(IDSystem = @IDSystem) AND (KeyType = @KeyType) AND (ParentID = @ParentID));"
                                                + "\r\n   "
                                                + "\r\n   SET @ListRecordVersion = (SELECT RecordVersion FROM ListRecordVersion WHERE "
                                                    + "(IDInstallation = @IDInstallation) AND (IDSystem = @IDSystem) AND IDList = 4);"
                                                + "\r\n    IF @ListRecordVersion IS NULL "
                                                + "\r\n      BEGIN"
                                                + "\r\n         SET @ListRecordVersion = 1"
                                                + "\r\n         INSERT INTO ListRecordVersion VALUES (@IDInstallation, @IDSystem, 4, 1)"
                                                + "\r\n      END"
                                                + "\r\nEND;";
                // The script creates one procedure with four SELECT branches. Only one branch runs
                // per call, chosen by @Down and by whether @FirstID is positive. The task is
                // waited on before its result is read.
                var t = DatabaseUtils.ExecuteNonQuery(connection, query);
                t.Wait();
                return (t.Result);
            }
            catch
            {
                // Covers failures such as the procedure already existing. The caller sees false
                // instead of an exception.
                return false;
            }
        }

        #endregion
    }
}
