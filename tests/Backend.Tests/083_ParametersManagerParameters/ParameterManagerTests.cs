using CustomExceptions.Parameters;
using ParametersManager;
using ParametersManager.Parameters.Base;
using ParametersManager.Parameters.FixedReports;
using Xunit;

namespace Backend.Tests.ParametersManagerParameters
{
    public class ParameterManagerTests
    {
        [Fact]
        public void AParameterHandedOnIsFoundByItsTypeUntilDeleted()
        {
            var manager = new ParameterManager();
            var first = new PinPukListInstallationParameter(4);
            var second = new PinPukListInstallationParameter(5);

            manager.AddParameter(first);
            manager.AddParameter(second);
            manager.AddParameter(new BaseParameter("Cards", "PinPukList"));

            Assert.True(manager.ExistsParameter<PinPukListInstallationParameter>());
            Assert.Same(second, manager.GetParameter<PinPukListInstallationParameter>());
            Assert.False(manager.ExistsParameter<BaseParameter>());
            manager.DeleteParameter(second);
            Assert.Throws<ParameterNotStoredException>(() => manager.GetParameter<PinPukListInstallationParameter>());
        }
    }
}
