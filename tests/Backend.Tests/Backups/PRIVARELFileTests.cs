using System;
using System.Collections.Generic;
using System.IO;
using Xunit;
using ZenriTor;
using ZenriTor.CustomExceptions;
using ZenriTor.Entities;
using ZenriTor.Sections.Users;
using ZenriTor.Types;

namespace Backend.Tests.Backups
{
    public class PRIVARELFileTests
    {
        private const int UsersSectionId = 23;

        private static PRIVAREL_TOCItem UsersSection(int records, int minor)
        {
            var item = new PRIVAREL_TOCItem { SectionId = UsersSectionId, SectionRecords = records };
            item.SectionVersion.MajorVersion = 1;
            item.SectionVersion.MinorVersion = minor;
            return item;
        }

        private static byte[] WriteUsers(int minor, params PRIVAREL_Users_1_1[] users)
        {
            var file = new PRIVAREL();
            file.SectionDataWrite += (s, e) =>
            {
                var user = new PRIVAREL_Users_1_1(file);
                user.Clear();
                user.UserName = users[e.RecordPos].UserName;
                user.Notes = users[e.RecordPos].Notes;
                user.UserImage = users[e.RecordPos].UserImage;
                user.StopProcessing = users[e.RecordPos].StopProcessing;
                e.SectionData = user;
            };
            using (var output = new MemoryStream())
            {
                file.Write(output, PRIVAREL_FileType.sftsHeimdalBackup, 0, new List<PRIVAREL_TOCItem> { UsersSection(users.Length, minor) });
                return output.ToArray();
            }
        }

        private static List<PRIVAREL_Users_1_1> ReadUsers(byte[] data)
        {
            var file = new PRIVAREL();
            var read = new List<PRIVAREL_Users_1_1>();
            file.BeforeReadSection += (s, e) =>
            {
                Assert.Equal(PRIVAREL_SectionType.UsersBySystem, e.SectionType);
                var user = new PRIVAREL_Users_1_1(file);
                user.Clear();
                read.Add(user);
                e.SectionData = user;
            };
            file.Read(new MemoryStream(data));
            return read;
        }

        private static PRIVAREL_Users_1_1 User(string name, string notes, byte[] image, bool stop)
        {
            return new PRIVAREL_Users_1_1(null) { UserName = name, Notes = notes, UserImage = image, StopProcessing = stop };
        }

        [Fact]
        public void UsersWrittenToABackupFileAreReadBack()
        {
            var data = WriteUsers(1, User("ann", "first", new byte[] { 1, 2, 3 }, true), User("bob", null, null, false));

            var users = ReadUsers(data);

            Assert.Equal(2, users.Count);
            Assert.Equal("ann", users[0].UserName);
            Assert.Equal("first", users[0].Notes);
            Assert.Equal(new byte[] { 1, 2, 3 }, users[0].UserImage);
            Assert.True(users[0].StopProcessing);
            Assert.Equal("bob", users[1].UserName);
            Assert.Equal("", users[1].Notes);
            Assert.Null(users[1].UserImage);
            Assert.False(users[1].StopProcessing);
        }

        [Fact]
        public void AnOlderSectionVersionLeavesTheNewerFieldsOut()
        {
            // Written as 1.0, the 1.1 flag is neither written nor read, and the second record
            // still lines up.
            var data = WriteUsers(0, User("ann", "x", null, true), User("bob", "y", null, true));

            var users = ReadUsers(data);

            Assert.Equal(new[] { "ann", "bob" }, users.ConvertAll(u => u.UserName));
            Assert.All(users, u => Assert.False(u.StopProcessing));
        }

        [Fact]
        public void ASkippedSectionIsNotRead()
        {
            var file = new PRIVAREL();
            int asked = 0;
            file.DecideReadSection += (s, e) => { Assert.Equal(2, e.SectionRecords); e.ReadSection = false; };
            file.BeforeReadSection += (s, e) => asked++;

            file.Read(new MemoryStream(WriteUsers(1, User("a", "", null, false), User("b", "", null, false))));

            Assert.Equal(0, asked);
        }

        [Fact]
        public void AFileWithoutTheMarkOrOfANewerVersionIsRefused()
        {
            var data = WriteUsers(1, User("a", "", null, false));

            var bad = (byte[])data.Clone();
            bad[0] = (byte)'X';
            Assert.Equal("PRIVAREL_BadFileMark_Exception", Assert.ThrowsAny<Exception>(() => new PRIVAREL().Read(new MemoryStream(bad))).GetType().Name);

            var newer = (byte[])data.Clone();
            newer[11] = PRIVAREL.FILE_MAJOR_VERSION + 1; // the major version follows the 8-byte mark, big-endian
            Assert.Throws<PRIVAREL_VersionTooNewException>(() => new PRIVAREL().Read(new MemoryStream(newer)));
        }

        [Fact]
        public void ARecordTheHandlerDoesNotGiveIsAnError()
        {
            var file = new PRIVAREL();
            Assert.Throws<ZenriTor.CustomExceptions.Sections.PRIVAREL_WritingSectionNotDefined_Exception>(
                () => file.Write(new MemoryStream(), PRIVAREL_FileType.sftBackup, 0, new List<PRIVAREL_TOCItem> { UsersSection(1, 1) }));
        }

        [Fact]
        public void TheSectionVersionComesFromTheClassName()
        {
            var user = new PRIVAREL_Users_1_1(null);
            Assert.True(user.CanReadorWriteMoreFields(1001, user));
            Assert.False(user.CanReadorWriteMoreFields(1000, user));
            Assert.Throws<PRIVAREL_SectionClassName_Exception>(() => user.CanReadorWriteMoreFields(1001, new object()));
        }
    }
}
