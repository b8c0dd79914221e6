using System;
using System.Linq;
using Heimdal.ClassFactories.Services;
using Heimdal.SecurityServices.UsersServices.UserRights;
using TransceiverUtils;
using Types.Services.Users.UserRights;
using Xunit;

namespace Backend.Tests.TransceiverUtils
{
    public class UserRightsRawTests
    {
        [Fact]
        public void AnAllowedBooleanRightIsWrittenUnderTheHeaderTheParserReads()
        {
            var users = new ClassFactoryServicesUsers();
            var rights = new UserRightItems(null);
            var root = rights.AddUserRight(users.GenerateUserRightRootItem(UserRightItemType.Root, "root", ""));
            rights.AddUserRight(root, users.GenerateUserRightBooleanItem(UserRightItemType.Keys_CreateKey, "create", "", true, true));
            rights.AddUserRight(root, users.GenerateUserRightBooleanItem(UserRightItemType.Keys_DeleteKey, "delete", "", true, false));

            Assert.Equal(new byte[] { 0x02 }.Concat(BitConverter.GetBytes((int)UserRightItemType.Keys_CreateKey)),
                UserRightsParser.DataToRaw(rights));
        }
    }
}
