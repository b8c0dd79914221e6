/*
 * Converts contact information between three forms: the IContactInformation model, a list of
 * UserContactInformationItemSO objects, and a flat byte array. The two list methods map each
 * item's type between the two enumerations. ContactInformationToRaw and RawToContactInformation
 * write and read a 4-byte item count followed by one record per item, and each record is built or
 * parsed by the private item helpers. Items in the model are addressed by a 1-based index through
 * GetItem, from 1 to Count(). Reading passes one MemoryStream from record to record, so records
 * must be decoded in the order they were written.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using CustomExceptions.Entities.Misc.ContactInformation;
using Interfaces.Entities.Misc.ContactInformation;
using OnlineSOs.Entities.SubEntities.Users;
using Types.Entities.Misc;
using Utilities;

namespace TransceiverUtils
{
    public static class ContactInformationParser
    {
        /// <summary>
        /// Copies Value, PrefixCode, Name and Guid of each item unchanged and translates its type.
        /// Types outside the seven listed cases become UNKNOWN, so the result always has exactly
        /// Count() entries, in index order.
        /// </summary>
        public static List<UserContactInformationItemSO> IContactInformationItemsToContactInformation(
            IContactInformation contactInformation)
        {
            List<UserContactInformationItemSO> items = new List<UserContactInformationItemSO>();
            UserContactInformationItemSO itemSO = new UserContactInformationItemSO();
            var count = contactInformation.Count();
            // GetItem is 1-based here, so the loop runs from 1 to count inclusive; a count of zero
            // yields an empty list.
            for (int i = 1; i <= count; i++)
            {
                IContactInformationItem item = contactInformation.GetItem(i);
                itemSO = new UserContactInformationItemSO();
                itemSO.Value = item.Value;
                itemSO.PrefixCode = item.PrefixCode;
                itemSO.Name = item.Name;
                itemSO.Guid = item.Guid;
                switch (item.Type)
                {
                    case ContactInformationItemType.PHONE:
                    {
                        itemSO.Type = OnlineSOs.Enumerations.Users.UserContactInformationItemSOType.PHONE;
                        break;
                    }
                    case ContactInformationItemType.CELLPHONE:
                    {
                        itemSO.Type = OnlineSOs.Enumerations.Users.UserContactInformationItemSOType.CELLPHONE;
                        break;
                    }
                    case ContactInformationItemType.MAIL:
                    {
                        itemSO.Type = OnlineSOs.Enumerations.Users.UserContactInformationItemSOType.MAIL;
                        break;
                    }
                    case ContactInformationItemType.FAX:
                    {
                        itemSO.Type = OnlineSOs.Enumerations.Users.UserContactInformationItemSOType.FAX;
                        break;
                    }
                    case ContactInformationItemType.SKYPE:
                    {
                        itemSO.Type = OnlineSOs.Enumerations.Users.UserContactInformationItemSOType.SKYPE;
                        break;
                    }
                    case ContactInformationItemType.CELLPHONE24H:
                    {
                        itemSO.Type = OnlineSOs.Enumerations.Users.UserContactInformationItemSOType.CELLPHONE24H;
                        break;
                    }
                    case ContactInformationItemType.USERDEFINED:
                    {
                        itemSO.Type = OnlineSOs.Enumerations.Users.UserContactInformationItemSOType.USERDEFINED;
                        break;
                    }
                    default:
                    {
                        itemSO.Type = OnlineSOs.Enumerations.Users.UserContactInformationItemSOType.UNKNOWN;
                        break;
                    }
                }
                items.Add(itemSO);
            }
            return items;
        }

        /// <summary>
        /// Builds a new model and adds one item for each recognised SO type. Which fields are
        /// passed depends on the type: PHONE, CELLPHONE and FAX pass PrefixCode, while MAIL, SKYPE
        /// and CELLPHONE24H pass only Value and Guid. An item whose type matches no case, such as
        /// UNKNOWN, leads to no AddItem call at all.
        /// </summary>
        public static IContactInformation ContactInformationItemsToIContactInformation(
            List<UserContactInformationItemSO> ContactInformationItems)
        {
            IContactInformation contactInformation = new DataModel.Misc.ContactInformation.ContactInformation();
            foreach (UserContactInformationItemSO item in ContactInformationItems)
            {
                switch (item.Type)
                {
                    case OnlineSOs.Enumerations.Users.UserContactInformationItemSOType.PHONE:
                    {
                        contactInformation.AddItem(
                            new DataModel.Misc.ContactInformation.ContactInformationItem(
                                ContactInformationItemType.PHONE, item.Value, item.PrefixCode, item.Guid));
                        break;
                    }
                    case OnlineSOs.Enumerations.Users.UserContactInformationItemSOType.CELLPHONE:
                    {
                        contactInformation.AddItem(
                            new DataModel.Misc.ContactInformation.ContactInformationItem(
                                ContactInformationItemType.CELLPHONE, item.Value, item.PrefixCode, item.Guid));
                        break;
                    }
                    case OnlineSOs.Enumerations.Users.UserContactInformationItemSOType.MAIL:
                    {
                        contactInformation.AddItem(
                            new DataModel.Misc.ContactInformation.ContactInformationItem(
                                ContactInformationItemType.MAIL, item.Value, item.Guid));
                        break;
                    }
                    case OnlineSOs.Enumerations.Users.UserContactInformationItemSOType.SKYPE:
                    {
                        contactInformation.AddItem(
                            new DataModel.Misc.ContactInformation.ContactInformationItem(
                                ContactInformationItemType.SKYPE, item.Value, item.Guid));
                        break;
                    }
                    case OnlineSOs.Enumerations.Users.UserContactInformationItemSOType.CELLPHONE24H:
                    {
                        contactInformation.AddItem(
                            new DataModel.Misc.ContactInformation.ContactInformationItem(
                                ContactInformationItemType.CELLPHONE24H, item.Value, item.Guid));
                        break;
                    }
                    case OnlineSOs.Enumerations.Users.UserContactInformationItemSOType.FAX:
                    {
                        contactInformation.AddItem(
                            new DataModel.Misc.ContactInformation.ContactInformationItem(
                                ContactInformationItemType.FAX, item.Value, item.PrefixCode, item.Guid));
                        break;
                    }
                    case OnlineSOs.Enumerations.Users.UserContactInformationItemSOType.USERDEFINED:
                    {
                        // USERDEFINED uses the constructor without a type argument and is the only
                        // case that passes Name.
                        contactInformation.AddItem(
                            new DataModel.Misc.ContactInformation.ContactInformationItem(item.Name, item.Value, item.Guid));
                        break;
                    }
                }
            }
            return contactInformation;
        }

        /// <summary>
        /// Layout: a 4-byte count from BitConverter, in the machine's byte order, followed by each
        /// item's record from ContactInformationItemToRaw in index order 1..count. For example, two
        /// items whose records are 27 and 30 bytes give 4 + 27 + 30 = 61 bytes.
        /// </summary>
        public static byte[] ContactInformationToRaw(IContactInformation contactInformation)
        {
            MemoryStream stream = new MemoryStream();

            int nrOfItems = contactInformation.Count();

            stream.Write(BitConverter.GetBytes(nrOfItems), 0, 4);
            for (int i = 1; i <= nrOfItems; i++)
            {
                byte[] item = ContactInformationItemToRaw(contactInformation.GetItem(i));
                stream.Write(item, 0, item.Length);
            }
            // The stream is rewound and copied into an array of exactly its length; a short read
            // raises a plain Exception.
            stream.Seek(0, SeekOrigin.Begin);
            byte[] raw = new byte[stream.Length];
            if(stream.Read(raw, 0, raw.Length) != raw.Length)
            {
                throw new Exception();
            }
            return raw;
        }

        /// <summary>
        /// Reverses ContactInformationToRaw. A null array gives an empty model rather than an
        /// error. Any failure inside, such as a header shorter than 4 bytes or a bad record, is
        /// rethrown as ContactInformationParsingException carrying the input bytes.
        /// </summary>
        public static IContactInformation RawToContactInformation(byte[] data)
        {
            if(data == null)
            {
                return new DataModel.Misc.ContactInformation.ContactInformation();
            }
            try
            {
                IContactInformation contactInformation = new DataModel.Misc.ContactInformation.ContactInformation();
                MemoryStream stream = new MemoryStream(data);
                byte[] buffer = new byte[4];
                if (stream.Read(buffer, 0, 4) != 4)
                {
                    throw new Exception();
                }
                // A count of zero or less skips the loop and returns an empty model. Bytes left
                // after the last counted record are never read.
                int nrOfItems = BitConverter.ToInt32(buffer, 0);
                for (int i = 1; i <= nrOfItems; i++)
                {
                    // The stream is passed by ref and its position advances over each record, so
                    // every call starts where the previous record ended.
                    IContactInformationItem item = RawToContactInformationItem(ref stream);
                    contactInformation.AddItem(item);
                }

                return contactInformation;
            }
            catch (Exception e)
            {
                throw new ContactInformationParsingException(data, e);
            }
        }

        /// <summary>
        /// Record layout: one type byte, then name, value, prefix and guid, each written as a
        /// 4-byte BitConverter length followed by the bytes from GeneralConversions.GetBytes. A
        /// record is 17 bytes plus the four field lengths; fields of 0, 5, 2 and 3 bytes give 17 +
        /// 10 = 27.
        /// </summary>
        private static byte[] ContactInformationItemToRaw(IContactInformationItem item)
        {
            MemoryStream stream = new MemoryStream();
            // Field order here must match the read order in RawToContactInformationItem: type,
            // name, value, prefix, guid.
            stream.WriteByte((byte) item.Type);
            byte[] name = GeneralConversions.GetBytes(item.Name);
            stream.Write(BitConverter.GetBytes(name.Length), 0, 4);
            stream.Write(name, 0, name.Length);
            byte[] value = GeneralConversions.GetBytes(item.Value);
            stream.Write(BitConverter.GetBytes(value.Length), 0, 4);
            stream.Write(value, 0, value.Length);
            byte[] prefix = GeneralConversions.GetBytes(item.PrefixCode);
            stream.Write(BitConverter.GetBytes(prefix.Length), 0, 4);
            stream.Write(prefix, 0, prefix.Length);
            byte[] guid = GeneralConversions.GetBytes(item.Guid);
            stream.Write(BitConverter.GetBytes(guid.Length), 0, 4);
            stream.Write(guid, 0, guid.Length);

            stream.Seek(0, SeekOrigin.Begin);
            byte[] raw = new byte[stream.Length];
            if(stream.Read(raw, 0, raw.Length) != raw.Length)
            {
                throw new Exception();
            }
            return raw;
        }

        /// <summary>
        /// Reads one record in the layout written by ContactInformationItemToRaw. Each
        /// length-prefixed field must be read in full, or ContactInformationParsingException is
        /// thrown; a negative length makes the array allocation throw. Every exception, including
        /// the ones thrown here, is wrapped again in a ContactInformationParsingException with no
        /// data. RawToContactInformation then wraps it once more together with the input bytes.
        /// </summary>
        private static IContactInformationItem RawToContactInformationItem(ref MemoryStream stream)
        {
            try
            {
                ContactInformationItemType type = (ContactInformationItemType)((byte)stream.ReadByte());
                // One 4-byte buffer is reused for all four length prefixes.
                byte[] lengthBytes = new byte[4];
                if(stream.Read(lengthBytes, 0, 4) != 4)
                {
                    throw new ContactInformationParsingException();
                }
                int nameLen = BitConverter.ToInt32(lengthBytes, 0);
                byte[] nameBytes = new byte[nameLen];
                if(stream.Read(nameBytes, 0, nameLen) != nameLen)
                {
                    throw new ContactInformationParsingException();
                }
                string name = GeneralConversions.GetString(nameBytes);
                if (stream.Read(lengthBytes, 0, 4) != 4)
                {
                    throw new ContactInformationParsingException();
                }
                int valueLen = BitConverter.ToInt32(lengthBytes, 0);
                byte[] valueBytes = new byte[valueLen];
                if (stream.Read(valueBytes, 0, valueLen) != valueLen)
                {
                    throw new ContactInformationParsingException();
                }
                string value = GeneralConversions.GetString(valueBytes);
                if (stream.Read(lengthBytes, 0, 4) != 4)
                {
                    throw new ContactInformationParsingException();
                }
                int prefixLen = BitConverter.ToInt32(lengthBytes, 0);
                byte[] prefixBytes = new byte[prefixLen];
                if (stream.Read(prefixBytes, 0, prefixLen) != prefixLen)
                {
                    throw new ContactInformationParsingException();
                }
                string prefix = GeneralConversions.GetString(prefixBytes);
                if (stream.Read(lengthBytes, 0, 4) != 4)
                {
                    throw new ContactInformationParsingException();
                }
                int guidLen = BitConverter.ToInt32(lengthBytes, 0);
                byte[] guidBytes = new byte[guidLen];
                if (stream.Read(guidBytes, 0, guidLen) != guidLen)
                {
                    throw new ContactInformationParsingException();
                }
                string guid = GeneralConversions.GetString(guidBytes);

                // The constructor is chosen by type, in the same way as
                // ContactInformationItemsToIContactInformation. USERDEFINED keeps the name, PHONE,
                // CELLPHONE and FAX keep the prefix, and every other type keeps only value and
                // guid, so the name and prefix read for those types are discarded.
                IContactInformationItem item;
                if(type == ContactInformationItemType.USERDEFINED)
                {
                    item = new DataModel.Misc.ContactInformation.ContactInformationItem(name, value, guid);
                }
                else if (type == ContactInformationItemType.PHONE || type == ContactInformationItemType.CELLPHONE || type == ContactInformationItemType.FAX)
                {
                    item = new DataModel.Misc.ContactInformation.ContactInformationItem(type, value, prefix, guid);
                }
                else
                {
                    item = new DataModel.Misc.ContactInformation.ContactInformationItem(type, value, guid);
                }

                return item;
            }
            catch(Exception e)
            {
                throw new ContactInformationParsingException(null, e);
            }
        }
    }
}
