using Heimdal.ClassFactories.Services;
using Heimdal.SecurityServices.UsersServices.UserRights;
using Interfaces.ClassFactory;
using Interfaces.Services.ApplicationContext;
using Interfaces.Services.Users;
using IoCContainer;
using Moq;
using Strings;
using TransceiverUtils;
using Types.Entities.Users;
using Types.General;
using Types.Services.Users.UserRights;
using Xunit;

namespace Backend.Tests.TransceiverUtils
{
    /// <summary>
    /// The default rights tree a user starts from, by the user's type and the current installation.
    /// </summary>
    [Collection("IoC")]
    public class UserRightsParserTests : System.IDisposable
    {
        private static IUserRightItems DefaultRights(UserType userType, InstallationType currentInstallation, int idInstallation)
        {
            var factory = new Mock<IClassFactory> { DefaultValue = DefaultValue.Mock };
            factory.Setup(f => f.Managers.ServiceManager().GetService<IApplicationContextService>().Installation.CurrentInstallation.InstallationType).Returns(currentInstallation);
            factory.Setup(f => f.Services.Users).Returns(new ClassFactoryServicesUsers());
            factory.Setup(f => f.Managers.ServiceManager().GetService<Interfaces.Services.IO.LanguagesService.ILanguagesService>().StringGroups).Returns(new StringGroups());
            StringHelper.ClassFactory = factory.Object;
            UserRightsParser.ClassFactory = factory.Object;
            IoC.UnregisterAllComponents();
            IoC.RegisterComponent(typeof(IClassFactory), factory.Object.GetType(), InstancingMode.Singleton).SingletonInstance = factory.Object;
            IoC.RegisterComponent<IUserRightItems, UserRightItems>().Instanced(InstancingMode.Instanced);
            return UserRightsParser.GetDefaultUserRights(idInstallation, 5, userType, 1);
        }

        public void Dispose()
        {
            IoC.UnregisterAllComponents();
            UserRightsParser.ClassFactory = null;
            StringHelper.ClassFactory = null;
        }

        [Theory]
        [InlineData(UserType.SuperUser, true)]
        [InlineData(UserType.User, true)]
        [InlineData(UserType.Administrator, false)]
        [InlineData(UserType.CLIQServer, false)]
        public void OnlyASuperUserOrAUserHoldsTheDefaultRights(UserType userType, bool holds)
        {
            IUserRightItems rights = DefaultRights(userType, InstallationType.CLIQExpress, 1);

            Assert.Equal(holds, rights.HasRight(UserRightItemType.Systems_OpenSystem));
            Assert.Equal(holds, rights.HasRight(UserRightItemType.Keys_CreateKey));
            Assert.Equal(holds, rights.HasRight(UserRightItemType.OtherFunctions_ChangePin));
        }

        [Theory]
        [InlineData(InstallationType.Factory, 1, true)]
        [InlineData(InstallationType.Factory, 2, false)]
        [InlineData(InstallationType.CLIQExpress, 1, false)]
        public void TheFactoryOnlyRightsAreInTheTreeOnlyInInstallationOneOfAFactory(InstallationType currentInstallation, int idInstallation, bool present)
        {
            IUserRightItems rights = DefaultRights(UserType.SuperUser, currentInstallation, idInstallation);

            Assert.Equal(present, rights.HasRight(UserRightItemType.Installations));
            Assert.Equal(present, rights.HasRight(UserRightItemType.OtherFunctions_WipeCenter));
            Assert.True(rights.HasRight(UserRightItemType.Keys_CreateKey));
        }

        [Fact]
        public void ReplacingACKeyIsNamedApartFromReplacingTheMasterCKey()
        {
            IUserRightItems rights = DefaultRights(UserType.SuperUser, InstallationType.CLIQExpress, 1);

            Assert.NotEqual(rights.Get(UserRightItemType.CKeys_ReplaceMasterCKey).Name, rights.Get(UserRightItemType.CKeys_ReplaceCKey).Name);
            Assert.NotEqual(rights.Get(UserRightItemType.CKeys_ReplaceMasterCKey).Description, rights.Get(UserRightItemType.CKeys_ReplaceCKey).Description);
        }
    }
}
