using System.Net.Security;
using CustomExceptions.Entities.Users.UserRights;
using Heimdal.ClassFactories.Services;
using Heimdal.SecurityServices.UsersServices.UserRights;
using Heimdal.Utils;
using Interfaces.ClassFactory;
using Interfaces.DataContainers;
using Interfaces.DataContainers.Specifics;
using Interfaces.Managers;
using Moq;
using Types.General;
using Types.Services.Users.UserRights;
using Xunit;

namespace Backend.Tests.Heimdal
{
    public class StartTests
    {
        [Fact]
        public void AFieldStationGetsNoneOfTheInstallationSpecificDataContainers()
        {
            var dataManager = new Mock<IDataManager>();
            var factory = new Mock<IClassFactory> { DefaultValue = DefaultValue.Mock };
            factory.Setup(f => f.Managers.DataManager()).Returns(dataManager.Object);

            DefaultDataContainersLoader.LoadSpecificsDataContainers(factory.Object, InstallationType.FieldStation);
            dataManager.Verify(m => m.AddDataContainer<IAAKeysDataContainer>(It.IsAny<IDataContainer>()), Times.Never());

            DefaultDataContainersLoader.LoadSpecificsDataContainers(factory.Object, InstallationType.ReleaseBranch);
            dataManager.Verify(m => m.AddDataContainer<IElectronicProductsDataContainer>(It.IsAny<IDataContainer>()), Times.Once());
            dataManager.Verify(m => m.AddDataContainer<IAAKeysDataContainer>(It.IsAny<IDataContainer>()), Times.Once());
            dataManager.Verify(m => m.AddDataContainer<IWipeElementsDataContainer>(It.IsAny<IDataContainer>()), Times.Once());
        }

        [Fact]
        public void ACertificateThePlatformRejectsIsRejectedBeforeAnyIdentityCheck()
        {
            var callback = RemoteCertificateValidationCallbackFactory.Create(new SelfSignedCertificateIdentity());

            Assert.False(callback(null, null, null, SslPolicyErrors.RemoteCertificateNameMismatch));
        }

        [Fact]
        public void AGroupOfUserRightsIsAllowedOnlyWhenEveryRightUnderItIsAndShowsHalfCheckedOtherwise()
        {
            var users = new ClassFactoryServicesUsers();
            var rights = new UserRightItems(null);
            var root = rights.AddUserRight(users.GenerateUserRightRootItem(UserRightItemType.Root, "root", ""));
            var keys = rights.AddUserRight(root, users.GenerateUserRightItemGroupItem(UserRightItemType.Keys, "keys", "", true));
            rights.AddUserRight(keys, users.GenerateUserRightBooleanItem(UserRightItemType.Keys_CreateKey, "create", "", true, true));
            rights.AddUserRight(keys, users.GenerateUserRightBooleanItem(UserRightItemType.Keys_DeleteKey, "delete", "", true, false));

            Assert.False(rights.Get(UserRightItemType.Root).Allowed());
            Assert.True(rights.HasRight(UserRightItemType.Keys_CreateKey));
            root.SetTreeViewItemInitialState();
            Assert.Equal(UserRightTreeViewItemCheckedType.Half, keys.CheckedType);
            rights.Get(UserRightItemType.Keys_DeleteKey).Allow();
            Assert.True(rights.HasRight(UserRightItemType.Keys));
            Assert.Equal(4, rights.GetList().Count);
            Assert.Throws<UserRightsItemTypeNotFoundException>(() => rights.Get(UserRightItemType.Cylinders));
        }
    }
}
