using System;
using System.Collections.Generic;
using System.Reflection;
using CustomExceptions.Entities.Misc.ContactInformation;
using DBSchemaUpdater.Plugins._601_700;
using Interfaces.Entities.Misc.ContactInformation;
using Types.Entities.Misc;
using Utilities;
using Xunit;

namespace Backend.Tests.SchemaUpdaterPlugins
{
    public class ContactInformationStepTests
    {
        // Step 691 reads each stored contact blob in the old layout and writes it back in the layout
        // with a prefix code; both conversions are its own private members.
        private static object Call(string method, object argument)
        {
            try
            {
                return typeof(Update00691).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(new Update00691(), new[] { argument });
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        private static byte[] Field(string text)
        {
            byte[] bytes = GeneralConversions.GetBytes(text);
            var field = new List<byte>(BitConverter.GetBytes(bytes.Length));
            field.AddRange(bytes);
            return field.ToArray();
        }

        [Fact]
        public void AnOldBlobIsWrittenBackWithThePrefixCodeAfterEachItem()
        {
            var oldBlob = new List<byte>(BitConverter.GetBytes(1)) { (byte)ContactInformationItemType.None };
            oldBlob.AddRange(Field(""));
            oldBlob.AddRange(Field("600 100 200"));

            var contact = (IContactInformation)Call("RawToContactInformation", oldBlob.ToArray());
            contact.GetItem(1).PrefixCode = "34";
            var newBlob = (byte[])Call("ContactInformationToRaw", contact);

            var expected = new List<byte>(oldBlob);
            expected.AddRange(Field("34"));
            Assert.Equal(expected.ToArray(), newBlob);
        }

        [Fact]
        public void ATruncatedBlobFailsWithTheBlobItCouldNotRead()
        {
            byte[] truncated = { 2, 0, 0, 0, (byte)ContactInformationItemType.None, 0, 0, 0, 0 };

            var error = Assert.Throws<ContactInformationParsingException>(() => Call("RawToContactInformation", truncated));
            Assert.Same(truncated, error.Bytes);
            Assert.IsType<ContactInformationParsingException>(error.InnerException);
        }
    }
}
