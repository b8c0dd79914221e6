using System.Linq;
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
    }
}
