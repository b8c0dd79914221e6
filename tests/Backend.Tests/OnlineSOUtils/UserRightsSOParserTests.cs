using System.Linq;
using CustomExceptions.Entities.Users;
using CustomExceptions.Entities.Users.UserRights;
using OnlineSOs.Enumerations.UserRights;
using OnlineSOs.Enumerations.Users;
using OnlineSOs.Sessions;
using OnlineSOUtils.Parsers;
using Xunit;

namespace Backend.Tests.OnlineSOUtils
{
    public class UserRightsSOParserTests
    {
        [Fact]
        public void SessionRightsSurviveTheRoundTrip()
        {
            var rights = new SessionUserRightsSO { UserType = UserSOType.Admin };
            rights.AddBoolean(UserRightSOItemType.Systems_OpenSystem);
            rights.AddBoolean(UserRightSOItemType.Keys_ProgramKey);

            byte[] raw = UserRightsSOParser.DataToSessionRaw(rights);
            Assert.Equal(10, raw.Length);

            var read = new SessionUserRightsSO();
            UserRightsSOParser.SessionRawToData(raw, UserSOType.Admin, ref read);
            Assert.Equal(new[] { 8, 16 }, read.GetUserRightTypes().Select(t => t.Value));
        }

        [Fact]
        public void GuestsCarryNoRightsAndBrokenDataIsRejected()
        {
            var guest = new SessionUserRightsSO { UserType = UserSOType.Guest };
            guest.AddBoolean(UserRightSOItemType.Systems_OpenSystem);
            Assert.Empty(UserRightsSOParser.DataToSessionRaw(guest));

            var read = new SessionUserRightsSO();
            Assert.Throws<UserRightsNotValidException>(() => UserRightsSOParser.SessionRawToData(null, UserSOType.Admin, ref read));
            // Mode byte 9 is no known mode; a boolean right cut short lacks its id bytes.
            Assert.Throws<UserRightsParsingException>(() => UserRightsSOParser.SessionRawToData(new byte[] { 9, 8, 0, 0, 0 }, UserSOType.Admin, ref read));
            Assert.Throws<UserRightsParsingException>(() => UserRightsSOParser.SessionRawToData(new byte[] { 2, 8 }, UserSOType.Admin, ref read));
        }
    }
}
