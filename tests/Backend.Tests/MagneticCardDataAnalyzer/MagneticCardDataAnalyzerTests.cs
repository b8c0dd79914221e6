using System.Collections.Generic;
using Interfaces.ClassFactory;
using Interfaces.Managers;
using MessagesManager.Messages.MagneticCard;
using Moq;
using Types.MagneticCard;
using Xunit;

namespace Backend.Tests.MagneticCardDataAnalyzer
{
    public class MagneticCardDataAnalyzerTests
    {
        private readonly List<MagneticCardReaderDataReadMessage> _sent = new List<MagneticCardReaderDataReadMessage>();
        private readonly global::MagneticCardDataAnalyzer.MagneticCardDataAnalyzer _analyzer;

        public MagneticCardDataAnalyzerTests()
        {
            var messages = new Mock<IMessageManager>();
            messages.Setup(m => m.Send(It.IsAny<MagneticCardReaderDataReadMessage>())).Callback<MagneticCardReaderDataReadMessage>(_sent.Add);
            var factory = new Mock<IClassFactory>();
            factory.Setup(f => f.Managers.MessageManager()).Returns(messages.Object);
            _analyzer = new global::MagneticCardDataAnalyzer.MagneticCardDataAnalyzer(factory.Object) { OperationType = MagneticCardDataAnalyzerOperation.Read };
        }

        [Fact]
        public void AFrameReadInPiecesYieldsTheDataBetweenHeaderAndTrailer()
        {
            _analyzer.AnalyzeData(4, new byte[] { 27, 0x73, 0x42, (byte)'A' });
            Assert.Empty(_sent);

            _analyzer.AnalyzeData(3, new byte[] { (byte)'B', 63, 28 });

            var message = Assert.Single(_sent);
            Assert.Equal(MagneticCardOperationResult.Success, message.Result);
            Assert.Equal("AB", message.DataString);
        }

        [Theory]
        [InlineData(new byte[] { 27, 0x73, 28 })]
        [InlineData(new byte[] { 27, 0x00, 0x42, 65, 63, 28 })]
        [InlineData(new byte[] { 27, 0x73, 0x42, 127, 63, 28 })]
        public void AShortBadOrUnreadableFrameIsReportedInvalid(byte[] frame)
        {
            _analyzer.AnalyzeData(frame.Length, frame);

            Assert.Equal(MagneticCardOperationResult.InvalidReadData, Assert.Single(_sent).Result);
        }
    }
}
