/*
 * Schema update plugin for version 692 that adds a unique index on (IDCustomer, IDInstallation) to
 * the CustomersForInstallation table. ApplyUpdate checks the connection, runs the CREATE INDEX
 * text and blocks for the boolean result; any exception becomes false. The class also holds two
 * private helpers that decode a binary contact-information blob. The outer helper reads an item
 * count, then calls the inner one once per item on the same stream, so each call continues where
 * the previous one stopped.
 */
using Types.Entities.Misc;

using System;
using System.IO;
using CustomExceptions.Entities.Misc.ContactInformation;
using DataModel.Misc.ContactInformation;
using Interfaces.Entities.Misc.ContactInformation;
using Utilities;




namespace DBSchemaUpdater.Plugins._601_700
{
   public class Update00692: DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
#pragma warning disable
      private Guid _Guid;
        public override Guid ID
        {
            get
            {
                if (_Guid == default(Guid))
                {
                    _Guid = DBSchemaUpdater.Utils.Misc.GuidUtils.Create(DBSchemaUpdater.Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

      public override string Description { get { return "CREATE UNIQUE NONCLUSTERED INDEX [CustomersForInstallation_IND_IDCustomer_IDInstallation]"; } }

      public override int SchemaVersion { get { return 692; } }

        private DateTime _ReleaseDateTime;
        public override DateTime ReleaseDateTime
        {
            get
            {
                if (_ReleaseDateTime == default(DateTime))
                {
                    _ReleaseDateTime = new DateTime(2015, 4, 23);
                }
                return _ReleaseDateTime;
            }
        }
        public Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone() { return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)this.MemberwiseClone(); }
        #pragma warning restore

        public override bool ApplyUpdate(Object connection)
        {
            try
            {
            if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
            }

            // The unique index makes the database refuse a second row for the same
            // customer/installation pair. IGNORE_DUP_KEY = OFF makes such an insert raise an error
            // instead of being skipped. Creation fails if existing rows already repeat a pair, and
            // with DROP_EXISTING = OFF it also fails if the index already exists.
            string sqlCommand;
            //Indexes
            sqlCommand = string.Format(@"CREATE UNIQUE NONCLUSTERED INDEX [CustomersForInstallation_IND_IDCustomer_IDInstallation] ON {0} 
(
   [IDCustomer] ASC,
    [IDInstallation] ASC
)WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, SORT_IN_TEMPDB = OFF, IGNORE_DUP_KEY = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY];", DBSchemaUpdaterCommon.DatabaseUtils.GetDBTableName("CustomersForInstallation"));
            var task = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, sqlCommand);
            task.Wait();
            return task.Result;
            }
            catch { return false; }
        }

        /// <summary>
        /// Blob layout: a 4-byte item count, then that many items. Null input gives an empty
        /// ContactInformation. Any read or build failure is rethrown as
        /// ContactInformationParsingException carrying the original bytes.
        /// </summary>
        private IContactInformation RawToContactInformation(byte[] data)
        {
            if (data == null) return new ContactInformation();
            try
            {
                IContactInformation ret = new ContactInformation();
                MemoryStream stream = new MemoryStream(data);
                byte[] intBuffer = new byte[4];
                // Fewer than 4 bytes means the data is truncated; the bare Exception only serves
                // to reach the catch and be wrapped.
                if (stream.Read(intBuffer, 0, 4) != 4) throw new Exception();
                // BitConverter uses the machine's byte order; on a little-endian machine, bytes 02
                // 00 00 00 give 2 items. A count of 0 or less skips the loop and returns an empty
                // result.
                int counter = BitConverter.ToInt32(intBuffer, 0);
                for (int i = 1; i <= counter; i++)
                {
                    // The stream is passed along so that its position moves past exactly one item
                    // per call.
                    IContactInformationItem item = RawToContactInformationItem(ref stream);
                    ret.AddItem(item);
                }
                return ret;
            }
            catch (Exception exc)
            {
                throw new ContactInformationParsingException(data, exc);
            }
        }


        /// <summary>
        /// Item layout: one type byte, a 4-byte name length, the name bytes, a 4-byte value length,
        /// and the value bytes; both strings are converted by GeneralConversions.GetString.
        /// </summary>
        private IContactInformationItem RawToContactInformationItem(ref MemoryStream stream)
        {
            try
            {
                ContactInformationItemType type = (ContactInformationItemType)(byte)stream.ReadByte();
                byte[] intBuffer = new byte[4];
                if (stream.Read(intBuffer, 0, 4) != 4) throw new Exception();
                int nameLength = BitConverter.ToInt32(intBuffer, 0);
                // A negative length makes the array allocation throw, and the catch wraps that
                // like any other read failure.
                byte[] nameBuffer = new byte[nameLength];
                // For example, a name length of 5 needs 5 more bytes; a shorter read means the
                // blob is truncated.
                if (stream.Read(nameBuffer, 0, nameLength) != nameLength) throw new Exception();
                string name = GeneralConversions.GetString(nameBuffer);
                if (stream.Read(intBuffer, 0, 4) != 4) throw new Exception();
                int valueLength = BitConverter.ToInt32(intBuffer, 0);
                byte[] valueBuffer = new byte[valueLength];
                if (stream.Read(valueBuffer, 0, valueLength) != valueLength) throw new Exception();
                string value = GeneralConversions.GetString(valueBuffer);
                IContactInformationItem item;
                // Only the Other type keeps the stored name. For every other type the name bytes
                // are still read, which keeps the stream aligned, but then dropped.
                if (type == ContactInformationItemType.Other)
                {
                    item = new ContactInformationItem(name, value);
                }
                else
                {
                    item = new ContactInformationItem(type, value);
                }
                return item;
            }
            catch (Exception exc)
            {
                // The raw data is not available here, so null is passed; RawToContactInformation
                // catches this exception and wraps it again together with the full byte array.
                throw new ContactInformationParsingException(null, exc);
            }
        }
   }
}
