using System;
using System.IO;
using CustomExceptions.Entities.Misc.ContactInformation;
using DataModel.Misc.ContactInformation;
using TransceiverUtils;
using Types.Entities.Misc;
using Xunit;

namespace Backend.Tests.TransceiverUtils
{
    public class ContactInformationParserTests
    {
        private static void WriteText(MemoryStream stream, string text)
        {
            byte[] bytes = System.Text.Encoding.Unicode.GetBytes(text);
            stream.Write(BitConverter.GetBytes(bytes.Length), 0, 4);
            stream.Write(bytes, 0, bytes.Length);
        }

        private static byte[] Blob(params Tuple<ContactInformationItemType, string, string, string>[] items)
        {
            var stream = new MemoryStream();
            stream.Write(BitConverter.GetBytes(items.Length), 0, 4);
            foreach (var item in items)
            {
                stream.WriteByte((byte)item.Item1);
                WriteText(stream, item.Item2);
                WriteText(stream, item.Item3);
                WriteText(stream, item.Item4);
                WriteText(stream, "guid");
            }
            return stream.ToArray();
        }

        [Fact]
        public void UserDefinedItemsKeepTheirNameThroughTheBlob()
        {
            var contactInformation = new ContactInformation();
            contactInformation.AddItem(new ContactInformationItem("Night desk", "555 01 02", "g1"));
            contactInformation.AddItem(new ContactInformationItem("Gate", "", null));

            var read = ContactInformationParser.RawToContactInformation(ContactInformationParser.ContactInformationToRaw(contactInformation));

            Assert.Equal(2, read.Count());
            Assert.Equal("Night desk", read.GetItem(1).Name);
            Assert.Equal("555 01 02", read.GetItem(1).Value);
            Assert.Equal("g1", read.GetItem(1).Guid);
            Assert.Equal(ContactInformationItemType.USERDEFINED, read.GetItem(2).Type);
            Assert.Equal("Gate", read.GetItem(2).Name);
            Assert.Equal("", read.GetItem(2).Guid);
        }

        [Fact]
        public void OnlyPhoneTypesKeepThePrefix()
        {
            var data = Blob(Tuple.Create(ContactInformationItemType.PHONE, "", "600", "+34"),
                            Tuple.Create(ContactInformationItemType.MAIL, "", "a@b.c", "+34"));

            var read = ContactInformationParser.RawToContactInformation(data);

            Assert.Equal("+34", read.GetItem(1).PrefixCode);
            Assert.Equal("600", read.GetItem(1).Value);
            Assert.Equal(ContactInformationItemType.MAIL, read.GetItem(2).Type);
            Assert.Equal("", read.GetItem(2).PrefixCode);
        }

        [Fact]
        public void NullGivesNoItemsAndACutBlobRaisesTheParsingException()
        {
            Assert.Equal(0, ContactInformationParser.RawToContactInformation(null).Count());

            byte[] data = Blob(Tuple.Create(ContactInformationItemType.PHONE, "", "600", "+34"));
            byte[] cut = new byte[data.Length - 3];
            Array.Copy(data, cut, cut.Length);

            var exception = Assert.Throws<ContactInformationParsingException>(() => ContactInformationParser.RawToContactInformation(cut));
            Assert.Same(cut, exception.Bytes);
            Assert.Throws<ContactInformationParsingException>(() => ContactInformationParser.RawToContactInformation(new byte[] { 1, 0 }));
        }
    }
}
