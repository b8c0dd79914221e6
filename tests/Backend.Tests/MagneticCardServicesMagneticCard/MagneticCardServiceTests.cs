using CustomExceptions.MagneticCard;
using Interfaces.ClassFactory;
using Moq;
using Xunit;

namespace Backend.Tests.MagneticCardServicesMagneticCard
{
    public class MagneticCardServiceTests
    {
        [Fact]
        public void AReaderPortThatCannotBeOpenedIsReportedWithItsNumberAndSpeed()
        {
            var service = new global::MagneticCardServices.MagneticCardService.MagneticCardService(new Mock<IClassFactory>().Object);

            var error = Assert.Throws<OpenMagneticCardReaderSerialPortException>(() => service.OpenMagneticCardReaderPort(250, 9600));

            Assert.Equal(250, error.ComPort);
            Assert.Equal(9600, error.BaudRate);
            service.CloseMagneticCardReaderPort();
        }
    }
}
