using CustomExceptions.Entities.Users;
using OnlineSOs.Enumerations.Users;
using OnlineSOUtils.Conversions;
using Types.Entities.Users;
using Xunit;

namespace Backend.Tests.OnlineSOUtils
{
    public class UsersSOConversionsTests
    {
        [Fact]
        public void TheServersUserTypesAreTheProgramsOfTheSameRoleAndAnotherIsRefused()
        {
            Assert.Equal(UserType.Administrator, UsersSOConversions.UserSOTypeToUserType(UserSOType.Administrator));
            Assert.Equal(UserType.SuperUser, UsersSOConversions.UserSOTypeToUserType(UserSOType.SuperUser));
            Assert.Equal(UserType.User, UsersSOConversions.UserSOTypeToUserType(UserSOType.User));
            Assert.Throws<UserTypeNotValidException>(() => UsersSOConversions.UserSOTypeToUserType(UserSOType.Guest));
        }
    }
}
