using Commands.CmdParameters.AAKeyList;
using OnlineSOs.Misc;
using Xunit;

namespace Backend.Tests.Commands
{
    public class NotifyPropertyChangedBaseTests
    {
        [Fact]
        public void SetFieldNotifiesOnlyWhenTheValueChanges()
        {
            var parameters = new CmdParamsChangeAAKeyPinUsingPin();
            int raised = 0;
            parameters.PropertyChanged += (s, e) => { if (e.PropertyName == nameof(parameters.NewPin1)) raised++; };
            var pin = new ProtectedString();

            parameters.NewPin1 = pin;
            parameters.NewPin1 = pin;

            Assert.Equal(1, raised);
            Assert.Same(pin, parameters.NewPin1);
        }
    }
}
