/*
 * Appends one more rights entry to each non-null Rights blob in UserRights. ApplyUpdate reads the
 * rows, and ReadEntry unpacks each one. CreateUpdatedRights returns the old bytes followed by the
 * entry from SearchUserRightToByteArray, and CreateUpdateCommand writes that result as a hex
 * literal through ToString. All the UPDATEs are joined with line breaks and sent in one call, so
 * the batch yields a single success flag. Nothing checks whether the entry is already present, so
 * a second run appends a second copy.
 */
using System;
using System.Collections.Generic;
using System.Text;


using DBSchemaUpdater.Utils;
using DBSchemaUpdater.Utils.Misc;

using DBSchemaUpdaterCommon;

using Interfaces.Entities.AdminTool;

namespace DBSchemaUpdater.Plugins._27001_29000 {
    public class Update27040 : DatabaseUpdatePluginBase, IDatabaseUpdatePlugin {
        public override int SchemaVersion => 27040;

        public override string Description => "Add right to search customer for all users with user rights";

        public override bool ApplyUpdate(object connection) {
            List<Dictionary<string, object>> userRights = DatabaseUtils.ExecuteQuery(
                connection, "SELECT * FROM [dbo].[UserRights] WHERE [Rights] IS NOT NULL").Result;

            StringBuilder updateCommandsStringBuilder = new StringBuilder();

            // With no rows there is nothing to write, and true is returned without a further
            // database call.
            if(userRights.Count == 0) {
                return true;// there is nothing to update
            }

            foreach(Dictionary<string, object> data in userRights) {
                (int userId, byte[] rights, int idInstallation, int recordVersion) = ReadEntry(data);

                var updatedRights = CreateUpdatedRights(rights);

                // Commands are only collected here and sent after the loop, so an exception while
                // reading any row means nothing is written.
                updateCommandsStringBuilder.AppendLine(CreateUpdateCommand(userId, idInstallation, updatedRights));
            }

            return DatabaseUtils.ExecuteNonQuery(connection, updateCommandsStringBuilder.ToString()).Result;
        }

        private string CreateUpdateCommand(int idUser, int idInstallation, byte[] updatedRights) {
            // Rows are matched on the IDUser and IDInstallation pair from the same row. The new
            // bytes go in as a binary literal rather than a parameter.
            return $"UPDATE [dbo].[UserRights] SET [Rights] = {ToString(updatedRights)} WHERE IDUser = {idUser} AND IDInstallation = {idInstallation}";
        }

        private static byte[] CreateUpdatedRights(byte[] rights) {
            byte[] searchCustomersRight = SearchUserRightToByteArray();
            // Example: a 12-byte rights blob becomes 17 bytes, the original 12 followed by the
            // 5-byte entry.
            byte[] newRights = new byte[rights.Length + searchCustomersRight.Length];

            rights.CopyTo(newRights, 0);
            searchCustomersRight.CopyTo(newRights, rights.Length);
            return newRights;
        }

        private static byte[] SearchUserRightToByteArray() {
            // BitConverter produces four bytes in the machine's byte order, and with the leading
            // 0x02 the entry is five bytes long.
            byte[] searchCustomerIdBytes = BitConverter.GetBytes(80);
            byte[] rightBytes = new byte[searchCustomerIdBytes.Length + 1];
            rightBytes[0] = 0x02;
            searchCustomerIdBytes.CopyTo(rightBytes, 1);
            return rightBytes;
        }

        private static (int userId, byte[] rights, int idInstallation, int recordVersion) ReadEntry(IReadOnlyDictionary<string, object> databaseEntry) {
            // These unboxing casts throw InvalidCastException if a column holds a type other than
            // int or byte[].
            int userId = (int) databaseEntry["IDUser"];
            byte[] rights = (byte[]) databaseEntry["Rights"];
            int idInstallation = (int) databaseEntry["IDInstallation"];
            int recordVersion = (int) databaseEntry["RecordVersion"];
            return (userId, rights, idInstallation, recordVersion);
        }

        public static string ToString(byte[] newData) {
            // BitConverter.ToString gives uppercase pairs joined by dashes, so {0x0A, 0xFF}
            // becomes "0A-FF" and the result is "0x0AFF", a SQL Server binary literal.
            return "0x" + BitConverter.ToString(newData).Replace("-", "");
        }

        public override Guid ID { get; } = GuidUtils.Create(GuidUtils.DnsNamespace, typeof(Update27040).ToString());
        public override System.DateTime ReleaseDateTime { get; } = new System.DateTime(2018, 4, 12);
        public IDatabaseUpdatePlugin Clone() {
            return (IDatabaseUpdatePlugin) base.MemberwiseClone();
        }

        bool IDatabaseUpdatePlugin.Applied {
            get => base.Applied;
            set => base.Applied = value;
        }

        System.DateTime IDatabaseUpdatePlugin.AppliedDateTime {
            get => base.AppliedDateTime;
            set => base.AppliedDateTime = value;
        }
    }
}
