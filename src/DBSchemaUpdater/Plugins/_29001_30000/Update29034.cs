/*
 * Removes one right from every user's packed rights blob in UserRights. The blob is split into
 * 5-byte records made of one leading byte and a 4-byte integer, and every record whose integer
 * equals SearchCustomerRight is dropped. The remaining records are joined back together in their
 * original order. One UPDATE per row is collected into a single script, and that script runs in
 * one ExecuteNonQuery call. If no row has non-null Rights, the method returns success without
 * touching the database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DBSchemaUpdater.Utils.Misc;

namespace DBSchemaUpdater.Plugins._29001_30000
{
    public class Update29034 : DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
        /// <summary>
        /// This is compared with the integer read from the four bytes after each record's first
        /// byte. On a little-endian machine, the record 01 50 00 00 00 decodes to 80 and is
        /// removed.
        /// </summary>
        private const int SearchCustomerRight = 80;

        public Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone()
        {
            return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)this.MemberwiseClone();
        }

        public override int SchemaVersion => 29034;

        public override string Description => "Remove right to search customer for all users with user rights";

        public override bool ApplyUpdate(object connection)
        {
            var userRights = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteQuery(connection, $"SELECT * FROM [dbo].[UserRights] WHERE [Rights] IS NOT NULL").Result;
            var updateScript = new StringBuilder();

            // Returning early avoids executing an empty script when no rows qualify.
            if (userRights.Count == 0)
            {
                return true;
            }

            foreach (var userRight in userRights)
            {
                // RecordVersion is read but discarded, so the generated UPDATE does not check it
                // or change it.
                var (idUser, rights, idInstallation, _) = ReadEntry(userRight);
                var updatedRights = RemoveSearchCustomerRight(rights);
                // An UPDATE is added for every row, even a row with no record to remove, in which
                // case it writes the same bytes back.
                updateScript.AppendLine(CreateUpdateCommand(idUser, idInstallation, updatedRights));
            }

            return DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, updateScript.ToString()).Result;
        }

        private static string CreateUpdateCommand(int idUser, int idInstallation, byte[] updatedRights)
        {
            // The IDs and the hex literal are written into the SQL text rather than passed as
            // parameters. The WHERE clause matches a row by IDUser and IDInstallation together.
            return $"UPDATE [dbo].[UserRights] SET [Rights] = {ToString(updatedRights)} WHERE IDUser = {idUser} AND IDInstallation = {idInstallation}";
        }

        private static byte[] RemoveSearchCustomerRight(byte[] rights)
        {
            return MergeUserRights(SplitUserRights(rights).Where(ur => !IsSearchCustomerRight(ur)).ToArray());
        }

        private static bool IsSearchCustomerRight((byte[] typeBytes, byte[] inputData) userRight)
        {
            return IsUserRight(userRight, SearchCustomerRight);
        }

        private static bool IsUserRight((byte[] typeBytes, byte[] inputData) userRight, int type)
        {
            // BitConverter reads bytes 0 to 3 of inputData, so every record must carry at least
            // four bytes after its leading byte. A final group shorter than five bytes makes this
            // call throw.
            return BitConverter.ToInt32(userRight.inputData, 0) == type;
        }

        private static IEnumerable<(byte[] typeBytes, byte[] inputData)> SplitUserRights(byte[] rights)
        {
            // Integer division assigns indexes 0 to 4 to group 0 and indexes 5 to 9 to group 1.
            // GroupBy keeps the groups in first-seen order, so the records stay in blob order.
            // Take(1) gives the leading byte and Skip(1) gives the four bytes after it.
            return
                rights
                .Select((v, i) => new { Value = v, Index = i })
                .GroupBy(item => item.Index / 5, (item) => item.Value)
                .Select(g => (g.Take(1).ToArray(), g.Skip(1).ToArray()))
                .ToArray();
        }

        private static byte[] MergeUserRights((byte[] typeBytes, byte[] inputData)[] rights)
        {
            // The inverse of SplitUserRights: each record's leading byte and data bytes are
            // concatenated back into one flat array.
            return rights.SelectMany(r => r.typeBytes.Concat(r.inputData)).ToArray();
        }

        private static (int IDUser, byte[] Rights, int IDInstallation, int RecordVersion) ReadEntry(
            IReadOnlyDictionary<string, object> databaseEntry)
        {
            // The direct casts require the query to return these four columns with these CLR
            // types. Rights is known to be non-null because the query filters out NULL values.
            return
            (
                (int)databaseEntry["IDUser"],
                (byte[])databaseEntry["Rights"],
                (int)databaseEntry["IDInstallation"],
                (int)databaseEntry["RecordVersion"]
            );
        }

        private static string ToString(byte[] newData)
        {
            // BitConverter.ToString produces text such as "01-50-00-00-00". Removing the dashes
            // and adding the prefix gives the T-SQL binary literal 0x0150000000. An empty array
            // becomes "0x", an empty binary value.
            return ("0x" + BitConverter.ToString(newData).Replace("-", ""));
        }

        public override Guid ID { get; } =
            GuidUtils.Create(GuidUtils.DnsNamespace, typeof(Update29034).ToString());

        public override DateTime ReleaseDateTime { get; } = new DateTime(2019, 10, 17);

        bool Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.Applied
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

        DateTime Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin.AppliedDateTime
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
    }
}
