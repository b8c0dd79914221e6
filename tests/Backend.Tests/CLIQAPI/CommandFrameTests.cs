using System;
using System.Linq;
using CLIQAPI.Types.Encryption;
using CLIQAPI.Utils.Encryption;
using CLIQAPIUtils.Encryption;
using CLIQAPI.Exceptions.LocalPD;
using CLIQAPI.Exceptions.QueriesAndResponses;
using CLIQAPI.Types.Communication;
using CLIQAPI.Utils.QueryAndResponse;
using Xunit;

namespace Backend.Tests.CLIQAPI
{
    public class CommandFrameTests
    {
        private static readonly byte[] Key = Enumerable.Range(1, 16).Select(i => (byte)i).ToArray();

        private static byte[] ToFrame(CLIQAPIQueryCommand query)
        {
            return new[] { query.KEY, query.ADR, query.SRC, query.CMD, query.SLN }.Concat(query.DTA).Concat(new[] { query.CKS }).ToArray();
        }

        [Fact]
        public void PlainQueryFrameAddressesThePortAndChecksumsToZero()
        {
            var query = CLIQAPICommandUtils.BuildQueryCommand(CLIQAPIPDPort.Cylinder, 0x05, new byte[] { 1, 2, 3 });

            Assert.Equal(0x82, query.KEY);
            Assert.Equal(0x60, query.ADR);
            Assert.Equal(3, query.SLN);
            Assert.Equal(0, ToFrame(query).Sum(b => b) % 256);
            Assert.Equal(query.CKS, CLIQAPICommandUtils.CalculateCommandCKS(ToFrame(query)));
        }

        [Fact]
        public void RemotePDPortHasNoAddressAndShortFramesAreRejected()
        {
            Assert.Throws<CLIQAPILocalPDPDPortNotValidException>(() => CLIQAPICommandUtils.BuildQueryCommand(CLIQAPIPDPort.RemotePD, 1, new byte[0]));
            Assert.Throws<CLIQAPIQueryAndResponseReceivedWrongCommandLengthException>(() => CLIQAPICommandUtils.CalculateCommandCKS(new byte[4]));
        }

        [Fact]
        public void EncryptedResponseDecryptsToItsDataAndItsMACIsChecked()
        {
            // A reply as the device sends it: the first block (padding count at 7, then the first
            // 8 plain bytes) and the rest are CFB-encrypted, the rest chained on the first block.
            var header = new byte[] { 0x84, 0x40, 0x85, 0x11 };
            var dta = Enumerable.Range(100, 30).Select(i => (byte)i).ToArray();
            var plain = dta.Concat(CLIQAPIMACUtils.CalculateMACAES(header.Concat(new byte[] { 30 }).Concat(dta).ToArray(), Key)).ToArray();
            var firstBlock = new byte[16];
            firstBlock[7] = 2;
            Array.Copy(plain, 0, firstBlock, 8, 8);
            var encrypter = new CLIQAPIEncrypter(CLIQAPIEncryptionMethod.AES, CLIQAPIEncryptionMode.CFB, Key);
            var encryptedFirst = encrypter.Encrypt(firstBlock);
            encrypter.SetInitialVector(encryptedFirst);
            var encryptedRest = encrypter.Encrypt(plain.Skip(8).ToArray());
            var frame = header.Concat(new byte[] { 48 }).Concat(encryptedFirst).Concat(encryptedRest).Concat(new byte[] { 0 }).ToArray();

            Assert.Equal(dta, new CLIQAPIResponseCommand(CLIQAPICommandUtils.DecryptCommand(frame, Key)).DTA);

            frame[30] ^= 0x01;
            Assert.ThrowsAny<Exception>(() => CLIQAPICommandUtils.DecryptCommand(frame, Key));
        }
    }
}
