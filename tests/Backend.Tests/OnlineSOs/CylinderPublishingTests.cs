using OnlineSOs.Entities;
using OnlineSOs.Entities.SubEntities;
using OnlineSOs.Enumerations.CLIQ.Programming;
using OnlineSOs.Enumerations.Cylinders;
using Xunit;

namespace Backend.Tests.OnlineSOs
{
    public class CylinderPublishingTests
    {
        private static CylinderSideSO Electronic(int id, CLIQProgrammingModeSO mode)
        {
            var side = new CylinderSideSO { SideType = CylinderSideTypeSO.Electronic };
            side.CLIQIdentity.Group = 1;
            side.CLIQIdentity.ID = id;
            side.CLIQProgrammingInformation.ProgrammingMode = mode;
            return side;
        }

        [Fact]
        public void ElectronicSidesMustBeProgrammedBeforePublishing()
        {
            var cylinder = new CylinderSO
            {
                ASide = Electronic(7, CLIQProgrammingModeSO.Functional),
                BSide = new CylinderSideSO { SideType = CylinderSideTypeSO.Mechanical },
            };
            Assert.True(cylinder.CanBePublished());

            cylinder.BSide = Electronic(0, CLIQProgrammingModeSO.Functional);
            Assert.False(cylinder.CanBePublished());

            // Side B of type None makes the cylinder single-sided.
            cylinder.BSide = new CylinderSideSO { SideType = CylinderSideTypeSO.None };
            Assert.True(cylinder.CanBePublished());

            cylinder.Deleted = true;
            Assert.False(cylinder.CanBePublished());
        }
    }
}
