/*
 * Rewrites the stored contact-information blobs of users, then keyholders, so that each item gains
 * a prefix code. For each row, ApplyUpdate decodes the blob in the old layout (a count, then a
 * type, name and value per item). It sets PrefixCode by item type, re-encodes the blob in the new
 * layout, which adds a prefix per item, and writes it back with an UPDATE keyed on ID and
 * IDInstallation. Keyholder blobs are zeroed before their own rewrite pass. Every failure, whether
 * the connection is not ready, a parse error or an update that returns false, ends in ApplyUpdate
 * returning false.
 */
using Types.Entities.Misc;

using System;
using System.IO;
using System.Collections.Generic;
using Interfaces.Entities.Misc.ContactInformation;
using DataModel.Misc.ContactInformation;
using CustomExceptions.Entities.Misc.ContactInformation;
using Utilities;




namespace DBSchemaUpdater.Plugins._601_700
{
   /// <summary>
   /// Rewrites user and keyholder contact blobs into the format that includes a prefix code.
   /// </summary>
   public class Update00691: DBSchemaUpdaterCommon.DatabaseUpdatePluginBase, Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin
    {
#pragma warning disable
      private Guid _Guid;
        public override Guid ID
        {
            get
            {
                // The GUID is computed on first access from the namespace constant and the type
                // name, then cached in _Guid. default(Guid) means it has not been computed yet.
                if (_Guid == default(Guid))
                {
                    _Guid = DBSchemaUpdater.Utils.Misc.GuidUtils.Create(DBSchemaUpdater.Utils.Misc.GuidUtils.DnsNamespace, GetType().ToString());
                }
                return _Guid;
            }
        }

      public override string Description { get { return "Insert Prefix Code on contact information from users and keyholders"; } }

      public override int SchemaVersion { get { return 691; } }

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
        /// <summary>
        /// This is a shallow copy, so any cached ID or release date carries over to the clone.
        /// </summary>
        public Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin Clone() { return (Interfaces.Entities.AdminTool.IDatabaseUpdatePlugin)this.MemberwiseClone(); }
        #pragma warning restore

      public override bool ApplyUpdate(Object connection)
      {
            try
            {
            // A connection that is not ready returns false before any row is read or written.
            if (!DBSchemaUpdaterCommon.DatabaseUtils.IsConnectionReadyForExecuteACommand(connection))
            {
               return false;
               }

            //Only update the contactinformation for the Users and KeyHolders
            string sqlCommand = string.Format(@"SELECT * FROM dbo.Users;");
            // ExecuteQuery returns one dictionary per row, keyed by column name. The loop below
            // reads the ID, IDInstallation and ContactInformation entries from it.
            var task = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteQuery(connection, sqlCommand);
            task.Wait();
            List<Dictionary<string, Object>> userRows = task.Result;
            Object tempObject = null;
            int countUsers = userRows.Count;
            // Rows are read one at a time. A missing or null ID or IDInstallation makes the cast
            // throw, and the whole step then returns false.
            for (int i = 1; i <= countUsers; i++)
            {
               userRows[i - 1].TryGetValue("ID", out tempObject);

               int id = (int)tempObject;
               userRows[i - 1].TryGetValue("IDInstallation", out tempObject);
               int idInstallation = (int)tempObject;
               userRows[i - 1].TryGetValue("ContactInformation", out tempObject);
               byte[] binaryContact = (byte[])tempObject;
               // A malformed blob raises ContactInformationParsingException, which the outer catch
               // turns into false, so one bad row stops the whole step.
               IContactInformation contactInformation = RawToContactInformation(binaryContact);
               // Items is indexed from 0 here, while ContactInformationToRaw fetches items through
               // GetItem from 1. Both walk Count() entries.
               for (int j = 0; j < contactInformation.Count(); j++)
               {
                  // Others, Work and Mobil items receive prefix "34". Every other item receives an
                  // empty prefix, so each rewritten item carries a prefix field.
                  if (contactInformation.Items[j].Type == ContactInformationItemType.Others || contactInformation.Items[j].Type == ContactInformationItemType.Work || contactInformation.Items[j].Type == ContactInformationItemType.Mobil)
                  {
                     contactInformation.Items[j].PrefixCode = "34";

                  }
                  else
                  {
                     contactInformation.Items[j].PrefixCode = "";
                  }
               }
               // Each re-encoded item grows by a 4-byte length plus the bytes that
               // GeneralConversions.GetBytes produces for its prefix.
               byte[] rawContact = ContactInformationToRaw(contactInformation);

               // The blob is embedded as a hex literal. For example, bytes 01-0A become 0x010A.
               var hexContactInformation = "0x" + BitConverter.ToString(rawContact).Replace("-", "");
               // Matching on both ID and IDInstallation ties each update to the exact row whose
               // blob was just decoded.
               string sqlCommandUpdate = "UPDATE Users SET ContactInformation = " + hexContactInformation + " WHERE (ID = " + id.ToString() + ") AND (IDInstallation = " + idInstallation.ToString() + ")";
               var task1 = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, sqlCommandUpdate);
               // Reading Result blocks until the update completes, and a false result aborts the
               // step.
               if (!task1.Result)
               {
                  // The bare Exception carries no message. The outer catch only turns it into
                  // false.
                  throw new Exception();
               }


            }

            sqlCommand = string.Format(@"SELECT * FROM dbo.KeyHolders;");
            var taskKeyholders = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteQuery(connection, sqlCommand);
            taskKeyholders.Wait();
            List<Dictionary<string, Object>> keyholderRows = taskKeyholders.Result;
            tempObject = null;
            int countKeyholders = keyholderRows.Count;

            // This UPDATE has no WHERE clause, so every keyholder row is blanked once per
            // keyholder. The loop over the list that was read earlier still uses the original
            // blobs.
            for (int i = 1; i <= countKeyholders; i++)
            {
               // 0x00000000 decodes as a count of zero, meaning empty contact information.
               string sqlCommandUpdate = "UPDATE KeyHolders SET ContactInformation = 0x00000000";
               var task1 = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, sqlCommandUpdate);
               if (!task1.Result)
               {
                  throw new Exception();
               }

            }

            // Keyholders go through the same decode, prefix and encode sequence as users.
            for (int i = 1; i <= countKeyholders; i++)
            {
               keyholderRows[i - 1].TryGetValue("ID", out tempObject);

               int id = (int)tempObject;
               keyholderRows[i - 1].TryGetValue("IDInstallation", out tempObject);
               int idInstallation = (int)tempObject;
               keyholderRows[i - 1].TryGetValue("ContactInformation", out tempObject);
               byte[] binaryContact = (byte[])tempObject;
               IContactInformation contactInformation = RawToContactInformation(binaryContact);
               for (int j = 0; j < contactInformation.Count(); j++)
               {
                  if (contactInformation.Items[j].Type == ContactInformationItemType.Others || contactInformation.Items[j].Type == ContactInformationItemType.Work || contactInformation.Items[j].Type == ContactInformationItemType.Mobil)
                  {
                     contactInformation.Items[j].PrefixCode = "34";

                  }
                  else
                  {
                     contactInformation.Items[j].PrefixCode = "";
                  }
               }
               byte[] rawContact = ContactInformationToRaw(contactInformation);

               var hexContactInformation = "0x" + BitConverter.ToString(rawContact).Replace("-", "");
               string sqlCommandUpdate = "UPDATE KeyHolders SET ContactInformation = " + hexContactInformation + " WHERE (ID = " + id.ToString() + ") AND (IDInstallation = " + idInstallation.ToString() + ")";
               var task1 = DBSchemaUpdaterCommon.DatabaseUtils.ExecuteNonQuery(connection, sqlCommandUpdate);
               if (!task1.Result)
               {
                  throw new Exception();
               }


            }
            // This point is reached only when every user and keyholder update has reported
            // success.
            return true;
            }
            catch { return false; }
        }

        /// <summary>
        /// Reads the old layout, which has no prefix code. Any blob already in the new layout would
        /// misparse after its first item.
        /// </summary>
        private IContactInformation RawToContactInformation(byte[] data)
        {
            // A null blob yields empty contact information instead of an exception. Once
            // re-encoded, it becomes a 4-byte count of 0.
            if (data == null) return new ContactInformation();
            try
            {
                IContactInformation ret = new ContactInformation();
                MemoryStream stream = new MemoryStream(data);
                byte[] intBuffer = new byte[4];
                // A blob shorter than 4 bytes cannot hold the count, so it fails here. The catch
                // then wraps the error together with the whole blob.
                if (stream.Read(intBuffer, 0, 4) != 4) throw new Exception();
                int counter = BitConverter.ToInt32(intBuffer, 0);
                // The item count comes from the blob itself. Each pass consumes one item and
                // leaves the stream at the next one, and any bytes left after the last counted
                // item are ignored.
                for (int i = 1; i <= counter; i++)
                {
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
        /// Reads one old-layout item from the stream's current position: a 1-byte type, a 4-byte
        /// length and that many name bytes, then a 4-byte length and that many value bytes. No
        /// prefix is read. The stream is advanced in place, so the caller's next read starts at the
        /// following item.
        /// </summary>
        private IContactInformationItem RawToContactInformationItem(ref MemoryStream stream)
        {
            try
            {
                // At end of stream ReadByte returns -1, and the byte cast turns it into 255 rather
                // than failing here. The length read that follows then gets 0 bytes and throws.
                ContactInformationItemType type = (ContactInformationItemType)(byte)stream.ReadByte();
                byte[] intBuffer = new byte[4];
                if (stream.Read(intBuffer, 0, 4) != 4) throw new Exception();
                int nameLength = BitConverter.ToInt32(intBuffer, 0);
                // A negative length makes this allocation throw. A length longer than the
                // remaining data fails the count check on the next line, because Read returns
                // fewer bytes.
                byte[] nameBuffer = new byte[nameLength];
                if (stream.Read(nameBuffer, 0, nameLength) != nameLength) throw new Exception();
                string name = GeneralConversions.GetString(nameBuffer);
                if (stream.Read(intBuffer, 0, 4) != 4) throw new Exception();
                int valueLength = BitConverter.ToInt32(intBuffer, 0);
                byte[] valueBuffer = new byte[valueLength];
                if (stream.Read(valueBuffer, 0, valueLength) != valueLength) throw new Exception();
                string value = GeneralConversions.GetString(valueBuffer);
                IContactInformationItem item;
                // Only items of type Other pass their stored name on. For every other type the
                // item is built from type and value alone, and the stored name is not used.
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
                // Item errors are wrapped without the data. RawToContactInformation then catches
                // this exception and wraps it again with the full blob.
                throw new ContactInformationParsingException(null, exc);
            }
        }

        /// <summary>
        /// Writes a 4-byte item count followed by each item in turn. BitConverter uses the
        /// machine's byte order, which must match the reader's.
        /// </summary>
        private byte[] ContactInformationToRaw(IContactInformation contactInformation)
        {
            MemoryStream stream = new MemoryStream();
            int counter = contactInformation.Count();
            // The count goes first as 4 bytes, which is what RawToContactInformation expects at
            // the start of a blob.
            stream.Write(BitConverter.GetBytes(counter), 0, 4);
            for (int i = 1; i <= counter; i++)
            {
                // GetItem is called with 1-based positions, from 1 to the count.
                IContactInformationItem item = contactInformation.GetItem(i);
                byte[] itemData = ContactInformationItemToRaw(item);
                stream.Write(itemData, 0, itemData.Length);
            }
            // Rewinding before copying out makes the returned array the whole stream. For an empty
            // list it is exactly the 4 count bytes, all zero.
            stream.Seek(0, SeekOrigin.Begin);
            byte[] ret = new byte[stream.Length];
            if (stream.Read(ret, 0, ret.Length) != ret.Length) throw new Exception();
            return ret;
        }

        /// <summary>
        /// Writes the new item layout: type, name, value, then a length-prefixed prefix code.
        /// </summary>
        private byte[] ContactInformationItemToRaw(IContactInformationItem item)
        {
            MemoryStream ms = new MemoryStream();
            // The type is written as one byte, the same width the reader takes with ReadByte.
            ms.WriteByte((byte)item.Type);
            byte[] nameBuffer = GeneralConversions.GetBytes(item.Name);
            ms.Write(BitConverter.GetBytes(nameBuffer.Length), 0, 4);
            ms.Write(nameBuffer, 0, nameBuffer.Length);
            byte[] valueBuffer = GeneralConversions.GetBytes(item.Value);
            ms.Write(BitConverter.GetBytes(valueBuffer.Length), 0, 4);
            ms.Write(valueBuffer, 0, valueBuffer.Length);
            // ApplyUpdate sets PrefixCode on every item before encoding, so each item written here
            // carries a prefix field.
            byte[] prefixCodeBuffer = GeneralConversions.GetBytes(item.PrefixCode);
            ms.Write(BitConverter.GetBytes(prefixCodeBuffer.Length), 0, 4);
            ms.Write(prefixCodeBuffer, 0, prefixCodeBuffer.Length);

            ms.Seek(0, SeekOrigin.Begin);
            byte[] ret = new byte[ms.Length];
            if (ms.Read(ret, 0, ret.Length) != ret.Length) throw new Exception();
            return ret;
        }

   }
}
