using System.Collections;
using Interfaces.Entities.Systems.Cylinders;
using MessagesManager.Messages.Cylinder;
using Moq;
using ViewModels.Frames;
using ViewModels.Frames.CylinderList;
using ViewModels.Frames.CylinderList.DataModel;
using Xunit;

namespace Backend.Tests.ViewModels
{
    public class CylinderUpdaterTests
    {
        private static ICylinder Cylinder(int id, string name)
        {
            var cylinder = new Mock<ICylinder>();
            cylinder.Setup(c => c.ID).Returns(id);
            cylinder.Setup(c => c.Name).Returns(name);
            return cylinder.Object;
        }

        [Fact]
        public void An_updated_cylinder_refills_only_the_loaded_row_with_its_id()
        {
            var first = new CylinderListItemViewModel(Cylinder(1, "Front"));
            var second = new CylinderListItemViewModel(Cylinder(2, "Back"));
            var rows = new Mock<IDataSource>();
            rows.Setup(r => r.GetEnumerator()).Returns(() => ((IEnumerable)new object[] { "header", first, second }).GetEnumerator());
            var updater = new CylinderUpdater(rows.Object);

            updater.UpdateItemFrom(new CylinderUpdatedMessage(Cylinder(2, "Back door")));
            updater.UpdateItemFrom(new CylinderUpdatedMessage(Cylinder(3, "Gate")));

            Assert.Equal("Front", first.Name);
            Assert.Equal("Back door", second.Name);
        }
    }
}
