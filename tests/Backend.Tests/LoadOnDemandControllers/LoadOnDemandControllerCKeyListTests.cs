using System.Collections.Generic;
using System.Linq;
using Backend.Tests.Collections;
using DataModel.Systems;
using Interfaces.ClassFactory;
using Interfaces.ClassFactory.General;
using Interfaces.Entities.EntityRanges;
using Interfaces.Entities.Systems;
using Interfaces.Services;
using Interfaces.Services.ApplicationContext;
using Interfaces.UI.CKeyList;
using LoadOnDemandControllers;
using Moq;
using Types.Entities.Systems;
using Xunit;

namespace Backend.Tests.LoadOnDemandControllers
{
    public class LoadOnDemandControllerCKeyListTests
    {
        [Fact]
        public void KeysLoadMarkedAsInTheProgrammingSelectionAndHotelKeysLeaveIt()
        {
            var system = new Mock<ISystem>();
            system.SetupGet(s => s.ID).Returns(7);
            system.SetupGet(s => s.Ref_IDInstallation).Returns(3);
            var keys = new List<ICKey>();
            for (int id = 1; id <= 3; id++)
            {
                ICKey key = CKey.Create(system.Object);
                key.ID = id;
                key.CKeyType = id == 2 ? CKeyType.HotelKey : CKeyType.StandardKey;
                keys.Add(key);
            }

            var range = new Mock<ICKeysRangeInformation>();
            range.SetupGet(r => r.TotalCKeys).Returns(3);
            range.SetupGet(r => r.CKeys).Returns(keys);
            var context = new Mock<ISystemContext>();
            context.SetupGet(c => c.System).Returns(system.Object);
            var service = new Mock<ICKeysService>();
            service.Setup(s => s.GetCKeysRangeBySystem(1, 100)).Returns(range.Object);
            var selected = new Dictionary<int, string> { { 1, "1" }, { 2, "2" } };
            var appContext = new Mock<IApplicationContextService> { DefaultValue = DefaultValue.Mock };
            appContext.Setup(a => a.SelectedListProgramItems.SelectedCKeys).Returns(selected);
            var collections = new Mock<IClassFactoryGeneralCollections>();
            collections.Setup(c => c.GenerateDispatchingObservableCollection<ICKeyListItem>()).Returns(() => new PlainCollection<ICKeyListItem>());
            var factory = new Mock<IClassFactory> { DefaultValue = DefaultValue.Mock };
            factory.Setup(f => f.General.Collections).Returns(collections.Object);
            factory.Setup(f => f.Managers.ServiceManager().GetService<ICKeysService>(context.Object)).Returns(service.Object);
            factory.Setup(f => f.Managers.ServiceManager().GetService<IApplicationContextService>()).Returns(appContext.Object);

            var controller = new LoadOnDemandControllerCKeyList(factory.Object, context.Object) { NumVisibleItems = 2 };
            controller.Initialize();

            Assert.Equal(new[] { 1, 2 }, controller.VisibleItems.Select(i => i.ID));
            Assert.Equal(new[] { true, false }, controller.VisibleItems.Select(i => i.SelectedToProgram));
            Assert.Equal(new[] { 1 }, selected.Keys);

            // Finding the third key, outside the window, moves the window down to it.
            Assert.Equal(0, controller.FindItem(controller.BufferItems[2]));
            Assert.Equal(3, controller.Position);
            Assert.Equal(2, controller.IncPosition);
        }
    }
}
