using System.Threading.Tasks;
using Interfaces.ClassFactory;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.DataContainers.Specifics;
using Interfaces.Entities.Installation;
using Interfaces.Services;
using Moq;
using Xunit;

namespace Backend.Tests.Heimdal
{
    public class UsersServiceTests
    {
        /// <summary>
        /// The conflict handler reloads the user with the awaitable lookup, which must reach the
        /// users container with the installation and the user in their places.
        /// </summary>
        [Fact]
        public async Task AUserIsReloadedByIDThroughTheUsersContainer()
        {
            var container = new Mock<IUsersEntityContainer>();
            var user = new Mock<IUser>().Object;
            container.Setup(c => c.GetUserByID(3, 41)).Returns(user);
            var factory = new Mock<IClassFactory>();
            factory.Setup(f => f.Managers.DataManager().GetDataContainer<IUsersDataContainer>().GetEntityContainer<IUsersEntityContainer>()).Returns(container.Object);

            IUsersService service = new global::Heimdal.SecurityServices.UsersServices.UsersService(factory.Object);

            Assert.Same(user, await service.GetUserByIDAsync(3, 41));
        }
    }
}
