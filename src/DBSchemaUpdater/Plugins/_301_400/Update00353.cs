/*
 * Removes the UserNameField entry from the FieldsInfo blob of each PickedFields row in the UserId
 * collection, as schema update 353. ApplyUpdate checks the connection, reads the matching rows and
 * passes each blob through GeneralUtils.FilterData with a one-item exclusion list. It then writes
 * each filtered blob back with its own UPDATE, keyed on installation, user and collection.
 * Exceptions at any step make it return false, and it returns true once every row's UPDATE has
 * been sent and waited on.
 */
using System;
using System.Collections.Generic;

using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using Types.Services.Customization.AdminTool.WindowsService;
using Types.Services.Customization.Fields;

namespace DBSchemaUpdater.Plugins._301_400
{
    public class Update00353 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        /// <summary>
        /// Computed lazily from GuidUtils.DnsNamespace and the full type name, then cached in
        /// _Guid.
        /// </summary>
        public override Guid ID
        {
            get
            {
                if (this._Guid == default(Guid))
                    this._Guid = GuidUtils.Create(GuidUtils.DnsNamespace, GetType().ToString());

                return this._Guid;
            }
        }
        public override string Description { get { return "Delete the pickedField username from the update list"; } }
        public override int SchemaVersion { get { return 353; } }
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (this._ReleaseDateTime == default(DateTime))
                    this._ReleaseDateTime = new DateTime(2014, 10, 13);

                return this._ReleaseDateTime;
            }
        }

        #region IDatabaseUpdatePlugin impleme
        /// <summary>
        /// Forwards Applied and AppliedDateTime to the base class.
        /// </summary>
        bool IDatabaseUpdatePlugin.Applied
        {
            get { return base.Applied; }
            set { base.Applied = value; }
        }

        DateTime IDatabaseUpdatePlugin.AppliedDateTime
        {
            get { return base.AppliedDateTime; }
            set { base.AppliedDateTime = value; }
        }

        /// <summary>
        /// Shallow MemberwiseClone copy.
        /// </summary>
        public IDatabaseUpdatePlugin Clone()
        {
            return (IDatabaseUpdatePlugin)this.MemberwiseClone();
        }
        #endregion //IDatabaseUpdatePlugin impleme

        public override bool ApplyUpdate(object connection)
        {
            try
            {
                // Returns false before any query runs when the connection is not ready.
                if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                try
                {
                    // Selects every column so that the key columns IDInstallation, IDUser and
                    // IDCollection come back alongside FieldsInfo. The collection id is the
                    // integer value of CollectionDefinition.UserId, appended directly to the SQL
                    // text.
                    string query = @"SELECT * FROM PickedFields WHERE IDCollection = " + (int)CollectionDefinition.UserId;
                    System.Threading.Tasks.Task<List<Dictionary<string, object>>> task;
                    
                    query = string.Format(query);
                    task = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteQuery(connection, query);
                    task.Wait();
                    // First pass: rewrites each row's FieldsInfo in place inside the result
                    // dictionaries. Nothing is written to the database yet.
                    foreach (Dictionary<string, object> row in task.Result)
                    {
                        // Each row must carry FieldsInfo as byte[]. Any other value makes this
                        // cast throw, and the method returns false before any UPDATE is sent.
                        byte[] fieldsInfo = (byte[])row["FieldsInfo"];
                        List<DataModelField> avoidFieldsList = new List<DataModelField>() { DataModelField.UserNameField };
                        // FilterData returns the blob with the UserNameField entry left out.
                        byte[] filteredFieldsInfo = GeneralUtils.FilterData(fieldsInfo, avoidFieldsList);
                        
                        row["FieldsInfo"] = filteredFieldsInfo;
                    }
                    // Second pass: sends one UPDATE per row, using the filtered blob stored back
                    // into the same dictionary. Each UPDATE is waited on before the next one is
                    // sent.
                    foreach (Dictionary<string, object> row in task.Result)
                    {
                        // The blob becomes a T-SQL binary literal. BitConverter.ToString renders
                        // the bytes 0A and FF as "0A-FF", removing the hyphens gives "0AFF", and
                        // the 0x prefix makes it "0x0AFF". The three key values are cast to int,
                        // so a non-int value in the result throws and ends in the catch.
                        query = string.Format(@" UPDATE PickedFields SET FieldsInfo = {0}  WHERE (IDInstallation = {1}) AND (IDUSER = {2}) AND (IDCollection = {3});",
                            "0x" + BitConverter.ToString((byte[])row["FieldsInfo"]).Replace("-", ""),
                            (int)row["IDInstallation"], (int)row["IDUser"], (int)row["IDCollection"]);

                        DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, query).Wait();
                    }
                    // Returns true after every row has been sent, including when the query
                    // returned no rows.
                    return true;
                }
                catch (Exception exp)
                {
                    // Any failure inside the read, filter or write steps ends here as false.
                    return false;
                }
            }
            catch (Exception exp)
            {
                return false;
            }
        }
    }
}
