using System.Linq;
using Interfaces.Services;
using OnlineSOs;
using OnlineMisc.Configuration;
using Types;
using Xunit;

namespace Backend.Tests.Types
{
    public class EitherTests
    {
        [Fact]
        public void CollectorKeepsOnlyTheErrorSide()
        {
            ConfigurationError error = ConfigurationError.CreateMissing("Port");

            var errors = new ConfigurationErrorsCollector()
                .Append(Either<IConfigurationError, int>.FromLeft(error))
                .Append(Either<IConfigurationError, int>.FromRight(8080))
                .Collect();

            Assert.Same(error, errors.Single());
        }

        [Fact]
        public void OpenMethodTellsAnOrderFromACardOpening()
        {
            var card = new SystemIdCardInfo("CARD42", 7);

            OpenMethod byOrder = OpenMethod.ByOrder("ORD-1");
            OpenMethod byCard = OpenMethod.ByCard(card);

            Assert.Equal("ORD-1", byOrder.GetOrderId().ValueOr((string)null));
            Assert.False(byOrder.GetIdCard().HasValue);
            Assert.Same(card, byCard.GetIdCard().ValueOr((SystemIdCardInfo)null));
            Assert.True(byCard.IsOpenedByCard);
            Assert.False(OpenMethod.Normally().IsOpenedByCard);
        }
    }
}
