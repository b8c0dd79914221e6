/*
 * Removes four licence-plate fields (colour, number, state and model) from the FieldsInfo blob of
 * each PickedFields row in the UserAAGuid collection, as schema update 354. ApplyUpdate checks the
 * connection, reads the matching rows and filters each blob through GeneralUtils.FilterData in a
 * first pass. A second pass writes each blob back with one UPDATE per row, keyed on installation,
 * user and collection. Any exception gives false, and finishing the loop gives true.
 */
using System;
using System.Collections.Generic;

using DBSchemaUpdater.Utils.Misc;
using Interfaces.Entities.AdminTool;
using Types.Services.Customization.AdminTool.WindowsService;
using Types.Services.Customization.Fields;

namespace DBSchemaUpdater.Plugins._301_400
{
    public class Update00354 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, IDatabaseUpdatePlugin
    {
        private Guid _Guid;
        private DateTime _ReleaseDateTime;

        /// <summary>
        /// Lazily computed from GuidUtils.DnsNamespace and the full type name, then cached.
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
        public override string Description { get { return "Delete the user pickedfields from the AAKey list"; } }
        public override int SchemaVersion { get { return 354; } }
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
        /// Explicit members that delegate Applied and AppliedDateTime to the base class.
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
        /// Returns a shallow MemberwiseClone copy with the cached fields.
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
                // Returns false with no query run when the connection is not ready.
                if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
                    return false;

                try
                {
                    // Selects all columns of the rows whose IDCollection equals the integer value
                    // of CollectionDefinition.UserAAGuid. This returns the blob and the three key
                    // columns the UPDATE needs.
                    string query = @"SELECT * FROM PickedFields WHERE IDCollection = " + (int)CollectionDefinition.UserAAGuid;
                    System.Threading.Tasks.Task<List<Dictionary<string, object>>> task;
                    
                    query = string.Format(query);
                    task = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteQuery(connection, query);
                    task.Wait();
                    // First pass: filters every blob and stores the result back into the row
                    // dictionaries. The database is not changed during this pass.
                    foreach (Dictionary<string, object> row in task.Result)
                    {
                        // FieldsInfo must come back as byte[]. Otherwise the cast throws and the
                        // method returns false before any row is written.
                        byte[] fieldsInfo = (byte[])row["FieldsInfo"];
                        // All four plate fields are removed in one FilterData call per row. Adding
                        // a field to this list removes it as well.
                        List<DataModelField> avoidFieldsList = new List<DataModelField>() { 
                            DataModelField.UserAAGuidCredentialPlateColor, 
                            DataModelField.UserAAGuidCredentialPlateNumber, 
                            DataModelField.UserAAGuidCredentialPlateState, 
                            DataModelField.UserAAGuidCredentialPlateModel};
                        byte[] filteredFieldsInfo = GeneralUtils.FilterData(fieldsInfo, avoidFieldsList);
                        
                        row["FieldsInfo"] = filteredFieldsInfo;
                    }
                    // Second pass: one UPDATE per row, each waited on before the next starts.
                    foreach (Dictionary<string, object> row in task.Result)
                    {
                        // The filtered bytes become a 0x-prefixed hex literal. For example, the
                        // bytes 01 and 2C give "01-2C" from BitConverter, then "012C" after
                        // removing the hyphens, then the literal 0x012C. IDInstallation, IDUser
                        // and IDCollection must be ints in the result, or the cast throws.
                        query = string.Format(@" UPDATE PickedFields SET FieldsInfo = {0}  WHERE (IDInstallation = {1}) AND (IDUSER = {2}) AND (IDCollection = {3});",
                            "0x" + BitConverter.ToString((byte[])row["FieldsInfo"]).Replace("-", ""),
                            (int)row["IDInstallation"], (int)row["IDUser"], (int)row["IDCollection"]);

                        DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, query).Wait();
                    }
                    // Returns true once every row's UPDATE has been sent, and also when no rows
                    // matched.
                    return true;
                }
                catch (Exception exp)
                {
                    // A failure in reading, filtering or writing is reported only as false.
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
