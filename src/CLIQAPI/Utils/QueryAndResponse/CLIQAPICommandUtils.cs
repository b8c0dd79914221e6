using System;
using System.Linq;
using System.Text;
using CLIQAPI.Types.Communication;
using CLIQAPI.Exceptions.LocalPD;
using CLIQAPI.Types.Encryption;
using CLIQAPI.Utils.RandomKeys;
using CLIQAPI.Utils.Encryption;
using CLIQAPI.Exceptions.QueriesAndResponses;
using CLIQAPI.Utils.General;
using CLIQAPI.Types.QueryAndResponse;
using CLIQAPIConstants;

namespace CLIQAPI.Utils.QueryAndResponse
{
    /// <summary>
    /// Builds, checksums, encrypts and decrypts the command frames exchanged with the programming
    /// device. Frames are KEY, ADR, SRC, CMD or ACK, SLN, DTA, CKS; the remote PD form has no ADR
    /// and a four-byte SLN.
    /// </summary>
    public static class CLIQAPICommandUtils
    {
        /// <summary>
        /// Builds query command
        /// </summary>
        /// <param name="pdPort">PD port</param>
        /// <param name="commandCode">Code of command</param>
        /// <param name="cmdData">Data of command</param>
        /// <param name="eKey">Encryption key for command data</param>
        /// <returns>Query command handler</returns>
        public static CLIQAPIQueryCommand BuildQueryCommand(CLIQAPIPDPort pdPort, byte commandCode, byte[] cmdData, byte[] eKey = null)
        {
            CLIQAPIQueryCommand command = new CLIQAPIQueryCommand();

            command.KEY = CLIQAPICommunicationConstants.KCommunications_QueryCommandKey;
            command.ADR = GetCommandAddress(pdPort);
            command.SRC = GetCommandSRC();
            command.CMD = commandCode;
            command.SLN = (byte)cmdData.Length;
            command.DTA = cmdData;

            // With a key, the MAC is computed over the plain frame header and data, appended to
            // the data, and the result is encrypted. SLN and DTA are then replaced, so the
            // checksum below covers the encrypted bytes.
            if (eKey != null)
            {
                byte[] commandData = CLIQAPICommandDataUtils.GetEmptyData();
                CLIQAPICommandDataUtils.AddByteToData(ref commandData, command.KEY);
                CLIQAPICommandDataUtils.AddByteToData(ref commandData, command.ADR);
                CLIQAPICommandDataUtils.AddByteToData(ref commandData, command.SRC);
                CLIQAPICommandDataUtils.AddByteToData(ref commandData, command.CMD);
                CLIQAPICommandDataUtils.AddByteToData(ref commandData, command.SLN);
                if (command.DTA.Length > 0)
                {
                    CLIQAPICommandDataUtils.AddByteArrayToData(ref commandData, command.DTA);
                }

                // The MAC must be taken before SLN and DTA are overwritten, because it covers the
                // original SLN and plain data.
                byte[] mac = CLIQAPIUtils.Encryption.CLIQAPIMACUtils.CalculateMACAES(commandData, eKey);
                byte[] dataToEncrypt = new byte[command.DTA.Length + mac.Length];
                CLIQAPIArrayUtils.CopyArrayIntoArray(command.DTA, 0, ref dataToEncrypt, 0, command.DTA.Length);
                CLIQAPIArrayUtils.CopyArrayIntoArray(mac, 0, ref dataToEncrypt, command.DTA.Length, mac.Length);
                byte[] dataToSend = EncryptAES(dataToEncrypt, eKey);

                // The cast to byte wraps if the encrypted data exceeds 255 bytes, and SLN then no
                // longer matches DTA.
                command.SLN = (byte)dataToSend.Length;
                command.DTA = dataToSend;
            }

            // The checksum is computed last because it covers every other field, including the
            // final SLN and DTA.
            command.CKS = GetCommandCKS(command);

            return command;
        }

        /// <summary>
        /// Builds query custom command
        /// </summary>
        /// <param name="pdPort">PD port</param>
        /// <param name="commandCode">Code of command</param>
        /// <param name="cmdData">Data of command</param>
        /// <returns>Query command handler</returns>
        public static CLIQAPICustomQueryCommand BuildCustomQueryCommand(CLIQAPIPDPort pdPort, byte commandCode, byte[] cmdData)
        {
            CLIQAPICustomQueryCommand command = new CLIQAPICustomQueryCommand()
            {
                KEY = CLIQAPICommunicationConstants.KCommunications_CustomQueryCommandKey,
                ADR = GetCommandAddress(pdPort),
                SRC = GetCommandSRC(),
                CMD = commandCode,
                SLN = (byte)cmdData.Length,
                DTA = cmdData
            };
            // No encryption path exists here; the checksum covers the plain data.
            command.CKS = GetCommandCKS(command);

            return command;
        }

        /// <summary>
        /// Builds remote PD command
        /// </summary>
        /// <param name="commandCode">Code of command</param>
        /// <param name="cmdData">Data of command</param>
        /// <returns>Query command handler</returns>
        public static CLIQAPIRemotePDQueryCommand BuildRemotePDQueryCommand(byte commandCode, byte[] cmdData)
        {
            CLIQAPIRemotePDQueryCommand command = new CLIQAPIRemotePDQueryCommand()
            {
                KEY = CLIQAPICommunicationConstants.KCommunications_RemotePDQueryCommandKey,
                SRC = GetCommandSRC(),
                CMD = commandCode,
                SLN = cmdData.Length,
                DTA = cmdData
            };
            command.CKS = GetCommandCKS(command);

            return command;
        }

        /// <summary>
        /// Gets number of initial attemps for sending command
        /// </summary>
        /// <param name="commandCode">Code of command</param>
        /// <returns>Number of initial attemps</returns>
        public static int GetInitialNumberOfSendingAttemps(byte commandCode)
        {
            // Always 1, whatever the command code.
            return 1;
        }

        /// <summary>
        /// Calculates check sum of command
        /// </summary>
        /// <returns>Comand check sum</returns>
        public static byte CalculateCommandCKS(byte[] data, bool throwExceptionifWrongLength = true)
        {
            // With the flag false, a short array is not rejected, and indexing below throws
            // IndexOutOfRangeException instead.
            if (data.Length < 5)
            {
                if (throwExceptionifWrongLength)
                {
                    throw new CLIQAPIQueryAndResponseReceivedWrongCommandLengthException();
                }
            }

            int sum = data[0] + data[1] + data[2] + data[3] + data[4];
            if (data[4] > 0)
            {
                // data[4] is trusted as the length, so the array must hold at least 5 + data[4]
                // bytes.
                for (int i=0; i<data[4]; i++)
                {
                    sum += data[5 + i];
                }
            }

            return (byte)(0x100 - (sum % 0x100));
        }

        /// <summary>
        /// Only the low five bits of SRC are compared, because GetNext sets bit 7 and the device
        /// may alter the upper bits.
        /// </summary>
        public static bool CheckResponseSRC(CLIQAPIQueryCommand query, CLIQAPIResponseCommand response)
        {
            int querySRC = (query.SRC & 0x1F);
            int responseSRC = (response.SRC & 0x1F);

            return querySRC == responseSRC;
        }

        public static bool CheckResponseSRC(CLIQAPICustomQueryCommand query, CLIQAPICustomResponseCommand response)
        {
            int querySRC = (query.SRC & 0x1F);
            int responseSRC = (response.SRC & 0x1F);

            return querySRC == responseSRC;
        }

        public static bool CheckResponseSRC(CLIQAPIRemotePDQueryCommand query, CLIQAPIRemotePDResponseCommand response)
        {
            int querySRC = (query.SRC & 0x1F);
            int responseSRC = (response.SRC & 0x1F);

            return querySRC == responseSRC;
        }

        public static byte[] DecryptCommand(byte[] command, byte[] encryptionKey)
        {
            return DecryptAES(command, encryptionKey);
        }

        /// <summary>
        /// Response type is chosen from the first byte (KEY). Unrecognised values map to Unknown
        /// rather than throwing.
        /// </summary>
        public static CLIQAPIQueryResponseType GetResponseCommandType(byte[] command)
        {
            switch (command[0])
            {
                case CLIQAPICommunicationConstants.KCommunications_ResponseCommandKey: return CLIQAPIQueryResponseType.LocalPD;
                case CLIQAPICommunicationConstants.KCommunications_CustomResponseCommandKey: return CLIQAPIQueryResponseType.Custom;
                case CLIQAPICommunicationConstants.KCommunications_RemotePDResponseCommandKey: return CLIQAPIQueryResponseType.RemotePD;
                default: return CLIQAPIQueryResponseType.Unknown;
            }
        }

        #region Private
        /// <summary>
        /// Each port maps to a fixed address byte. Any port not listed here, including Port4, is
        /// rejected.
        /// </summary>
        private static byte GetCommandAddress(CLIQAPIPDPort pdPort)
        {
            switch (pdPort)
            {
                case CLIQAPIPDPort.Port1: return 0x20;
                case CLIQAPIPDPort.Port2: return 0x40;
                case CLIQAPIPDPort.Port3: return 0x60;
                case CLIQAPIPDPort.Port5: return 0xA0;
                default: throw new CLIQAPILocalPDPDPortNotValidException();
            }
        }

        private static byte GetCommandSRC()
        {
            return CLIQAPIQueryCommandSRCManager.GetNext();
        }

        /// <summary>
        /// This uses the same rule as CalculateCommandCKS, applied to the fields of a query object
        /// rather than a raw array.
        /// </summary>
        private static byte GetCommandCKS(CLIQAPIQueryCommand command)
        {
            int sum = command.KEY + command.ADR + command.SRC + command.CMD + command.SLN;
            if (command.SLN > 0)
            {
                for (int i = 0; i < command.SLN; i++)
                {
                    sum += command.DTA[i];
                }
            }

            return (byte)(0x100 - (sum % 0x100));
        }

        private static byte GetCommandCKS(CLIQAPICustomQueryCommand command)
        {
            int sum = command.KEY + command.ADR + command.SRC + command.CMD + command.SLN;
            if (command.SLN > 0)
            {
                for (int i = 0; i < command.SLN; i++)
                {
                    sum += command.DTA[i];
                }
            }

            return (byte)(0x100 - (sum % 0x100));
        }

        /// <summary>
        /// The four bytes of the Int32 SLN are summed individually, so the checksum matches a frame
        /// in which SLN occupies four bytes. The byte order follows BitConverter, which is
        /// little-endian on the usual platforms.
        /// </summary>
        private static byte GetCommandCKS(CLIQAPIRemotePDQueryCommand command)
        {
            long sum = command.KEY + command.SRC + command.CMD;
            byte[] len = BitConverter.GetBytes(command.SLN);
            for (int i = 0; i < len.Length; i++)
            {
                sum += len[i];
            }
            if (command.SLN > 0)
            {
                for (int i = 0; i < command.SLN; i++)
                {
                    sum += command.DTA[i];
                }
            }

            return (byte)(0x100 - (sum % 0x100));
        }

        /// <summary>
        /// The first block holds 8 random bytes, then at index 7 the padding count, then the first
        /// 8 data bytes. That block is encrypted in CBC mode and becomes the IV for CFB over the
        /// rest. data must be at least 8 bytes long.
        /// </summary>
        private static byte[] EncryptAES(byte[] data, byte[] key)
        {
            byte[] initVector = CLIQAPIRandomKeyGenerator.GenerateRandomKey(16);
            int dataAfterInitVectorLength = data.Length - 8;
            // The padding count makes the remaining length a multiple of 16. For example, 21 bytes
            // after the first 8 gives 16 - 5 = 11, and an exact multiple gives 0.
            int paddingBytes = 16 - (dataAfterInitVectorLength % 16);
            if (paddingBytes == 16)
            {
                paddingBytes = 0;
            }
            int index = 8;
            // This overwrites a random byte so the receiver can learn the padding count from the
            // decrypted first block.
            initVector[7] = (byte)paddingBytes;
            CLIQAPIArrayUtils.CopyArrayIntoArray(data, 0, ref initVector, 8, 8);
            CLIQAPIEncrypter enc = new CLIQAPIEncrypter(CLIQAPIEncryptionMethod.AES, CLIQAPIEncryptionMode.CBC, key);
            byte[] encryptedInitVector = enc.Encrypt(initVector);
            if (dataAfterInitVectorLength > 0)
            {
                byte[] k = new byte[16];

                if (data.Length > 8)
                {
                    int keyLength = data.Length - 8;
                    if (keyLength > 16)
                    {
                        keyLength = 16;
                    }
                    CLIQAPIArrayUtils.CopyArrayIntoArray(data, 8, ref k, 0, keyLength);
                    index += keyLength;
                    dataAfterInitVectorLength -= keyLength;
                }
                enc.SetMode(CLIQAPIEncryptionMode.CFB);
                enc.SetInitialVector(encryptedInitVector);

                // This is a fixed scratch buffer, so data beyond 2016 bytes would overflow it.
                byte[] dataBlocksData = new byte[2000];
                CLIQAPIArrayUtils.CopyArrayIntoArray(k, 0, ref dataBlocksData, 0, 16);
                CLIQAPIArrayUtils.CopyArrayIntoArray(data, index, ref dataBlocksData, 16, dataAfterInitVectorLength);
                // The data after the first block is not padded here, so the CFB output length
                // equals the input length.
                byte[] dataBlocks = new byte[16 + dataAfterInitVectorLength];
                CLIQAPIArrayUtils.CopyArrayIntoArray(dataBlocksData, 0, ref dataBlocks, 0, 16 + dataAfterInitVectorLength);
                byte[] encryptedData = enc.Encrypt(dataBlocks);

                byte[] encryptedQueryData = new byte[16 + encryptedData.Length]; 
                CLIQAPIArrayUtils.CopyArrayIntoArray(encryptedInitVector, 0, ref encryptedQueryData, 0, 16);
                CLIQAPIArrayUtils.CopyArrayIntoArray(encryptedData, 0, ref encryptedQueryData, 16, encryptedData.Length);
                return encryptedQueryData;
            }
            else
            {
                return encryptedInitVector;
            }
        }

        /// <summary>
        /// This reverses EncryptAES on a response. The first 16 DTA bytes are the encrypted first
        /// block: byte 7 gives the padding, and bytes 8 to 15 are the leading plain bytes. The rest
        /// is CFB-decrypted using those 16 bytes as the IV.
        /// </summary>
        private static byte[] DecryptAES(byte[] responseData, byte[] key)
        {
            CLIQAPIResponseCommand resp = new CLIQAPIResponseCommand(responseData);
            
            byte[] counter = new byte[8];
            int index = 0;

            CLIQAPIEncrypter enc = new CLIQAPIEncrypter(CLIQAPIEncryptionMethod.AES, CLIQAPIEncryptionMode.CFB, key);
            
            byte[] initVectorBytes = new byte[16];
            CLIQAPIArrayUtils.CopyArrayIntoArray(resp.DTA, 0, ref initVectorBytes, 0, 16);
            byte[] decryptedInitVector = enc.Decrypt(initVectorBytes);

            byte padding = decryptedInitVector[7];
            
            CLIQAPIArrayUtils.CopyArrayIntoArray(decryptedInitVector, 8, ref counter, 0, 8);
            index += 8;

            // The ciphertext, not the decrypted block, is the CFB IV, matching the encrypt side.
            enc.SetInitialVector(initVectorBytes);
            byte[] data = new byte[0];
            if (resp.DTA.Length > 16)
            {
                byte[] dataArray = new byte[resp.DTA.Length - 16];
                CLIQAPIArrayUtils.CopyArrayIntoArray(resp.DTA, 16, ref dataArray, 0, dataArray.Length);
                byte[] dataToDecrpt = enc.Decrypt(dataArray);
                byte paddedBytesCounter = padding;
                // The padding byte is trusted. If it exceeds the data length, Take receives a
                // negative count and returns nothing.
                data = dataToDecrpt.Take(dataArray.Length - paddedBytesCounter).ToArray();
                index += data.Length;
            }

            byte[] dataToParse = new byte[8 + data.Length];
            CLIQAPIArrayUtils.CopyArrayIntoArray(counter, 0, ref dataToParse, 0, 8);
            CLIQAPIArrayUtils.CopyArrayIntoArray(data, 0, ref dataToParse, 8, data.Length);

            // The last 8 plain bytes are the sender's MAC. The data before them becomes the
            // response DTA.
            byte[] remoteMac = new byte[8];
            CLIQAPIArrayUtils.CopyArrayIntoArray(dataToParse, dataToParse.Length-8, ref remoteMac, 0, 8);

            int responseDataLength = dataToParse.Length - 8;
            resp.SLN = (byte)responseDataLength;
            resp.DTA = new byte[responseDataLength];
            Array.Copy(dataToParse, resp.DTA, responseDataLength);

            // The MAC covers the response header with SLN set to the stripped length, followed by
            // the plain data.
            byte[] dataForMAC = new byte[5 + responseDataLength];
            dataForMAC[0] = resp.KEY;
            dataForMAC[1] = resp.ADR;
            dataForMAC[2] = resp.SRC;
            dataForMAC[3] = resp.ACK;
            dataForMAC[4] = resp.SLN;
            CLIQAPIArrayUtils.CopyArrayIntoArray(resp.DTA, 0, ref dataForMAC, 5, resp.SLN);

            // A MAC mismatch throws, so the returned frame is only reached after verification. Its
            // CKS is left as received.
            VerifyMACAES(dataForMAC, remoteMac, key);

            return resp.ToArray();
        }

        private static void VerifyMACAES(byte[] dataIn, byte[] mac1, byte[] key)
        {
            byte[] mac2 = CLIQAPIUtils.Encryption.CLIQAPIMACUtils.CalculateMACAES(dataIn,key);
            if (!CLIQAPIUtils.Encryption.CLIQAPIMACUtils.ValidateMAC(mac1,mac2))
            {
                throw new Exception();
            }
        }
        #endregion
    }



    /// <summary>
    /// The remote PD frame is KEY, SRC, ACK, a four-byte SLN at offset 3, the data from offset 7,
    /// and CKS last, giving 8 bytes of overhead.
    /// </summary>
    public class CLIQAPIRemotePDResponseCommand
    {
        public byte KEY { get; set; }
        public byte SRC { get; set; }
        public byte ACK { get; set; }
        public Int32 SLN { get; set; }
        public byte[] DTA { get; set; }
        public byte CKS { get; set; }

        public CLIQAPIRemotePDResponseCommand()
        {
            DTA = new byte[0];
        }

        public CLIQAPIRemotePDResponseCommand(byte[] command)
        {
            int commandLength = command.Length;
            if (commandLength < 8)
            {
                throw new CLIQAPIQueryAndResponseCommnadCannotBeCreatedFromByteArrayException();
            }

            KEY = command[0];
            SRC = command[1];
            ACK = command[2];
            SLN = BitConverter.ToInt32(command, 3);
            // A negative or oversized SLN fails this equality check, except where SLN + 8
            // overflows.
            if ((SLN + 8) != commandLength)
            {
                throw new CLIQAPIQueryAndResponseCommnadCannotBeCreatedFromByteArrayException();
            }
            DTA = new byte[SLN];
            System.Array.Copy(command, 7, DTA, 0, SLN);
            CKS = command[commandLength - 1];
        }

        public byte[] ToArray()
        {
            byte[] rCommand = new byte[8 + DTA.Length];
            rCommand[0] = KEY;
            rCommand[1] = SRC;
            rCommand[2] = ACK;
            // The length is written from DTA.Length, not from SLN, so ToArray stays consistent
            // even if SLN was not updated.
            CLIQAPIArrayUtils.CopyArrayIntoArray(BitConverter.GetBytes(DTA.Length), 0, ref rCommand, 3, 4);
            CLIQAPIArrayUtils.CopyArrayIntoArray(DTA, 0, ref rCommand, 7, DTA.Length);
            rCommand[rCommand.Length - 1] = CKS;

            return rCommand;
        }
    }

    public class CLIQAPIRemotePDQueryCommand
    {
        public byte KEY { get; set; }
        public byte SRC { get; set; }
        public byte CMD { get; set; }
        public Int32 SLN { get; set; }
        public byte[] DTA { get; set; }
        public byte CKS { get; set; }

        public CLIQAPIRemotePDQueryCommand()
        {
            DTA = new byte[0];
        }

        public CLIQAPIRemotePDQueryCommand(byte[] command)
        {
            int commandLength = command.Length;
            if (commandLength < 8)
            {
                throw new CLIQAPIQueryAndResponseCommnadCannotBeCreatedFromByteArrayException();
            }

            KEY = command[0];
            SRC = command[1];
            CMD = command[2];
            SLN = BitConverter.ToInt32(command, 3);
            if ((SLN + 8) != commandLength)
            {
                throw new CLIQAPIQueryAndResponseCommnadCannotBeCreatedFromByteArrayException();
            }
            DTA = new byte[SLN];
            System.Array.Copy(command, 7, DTA, 0, SLN);
            CKS = command[commandLength - 1];
        }
    }

    public class CLIQAPICustomQueryCommand
    {
        public byte KEY { get; set; }
        public byte ADR { get; set; }
        public byte SRC { get; set; }
        public byte CMD { get; set; }
        public byte SLN { get; set; }
        public byte[] DTA { get; set; }
        public byte CKS { get; set; }

        public CLIQAPICustomQueryCommand()
        {
            DTA = new byte[0];
        }

        public CLIQAPICustomQueryCommand(byte[] command)
        {
            int commandLength = command.Length;
            if (commandLength < 6)
            {
                throw new CLIQAPIQueryAndResponseCommnadCannotBeCreatedFromByteArrayException();
            }
            
            KEY = command[0];
            ADR = command[1];
            SRC = command[2];
            CMD = command[3];
            SLN = command[4];
            if ((SLN+6) != commandLength)
            {
                throw new CLIQAPIQueryAndResponseCommnadCannotBeCreatedFromByteArrayException();
            }
            DTA = new byte[SLN];
            System.Array.Copy(command, 5, DTA, 0, SLN);
            CKS = command[commandLength - 1];
        }
    }

    public class CLIQAPIQueryCommand
    {
        public byte KEY { get; set; }
        public byte ADR { get; set; }
        public byte SRC { get; set; }
        public byte CMD { get; set; }
        public byte SLN { get; set; }
        public byte[] DTA { get; set; }
        public byte CKS { get; set; }

        public CLIQAPIQueryCommand()
        {
            DTA = new byte[0];
        }

        public CLIQAPIQueryCommand(byte[] command)
        {
            int commandLength = command.Length;
            if (commandLength < 6)
            {
                throw new CLIQAPIQueryAndResponseCommnadCannotBeCreatedFromByteArrayException();
            }

            KEY = command[0];
            ADR = command[1];
            SRC = command[2];
            CMD = command[3];
            SLN = command[4];
            if ((SLN+6) != commandLength)
            {
                throw new CLIQAPIQueryAndResponseCommnadCannotBeCreatedFromByteArrayException();
            }
            DTA = new byte[SLN];
            System.Array.Copy(command, 5, DTA, 0, SLN);
            CKS = command[commandLength - 1];
        }
    }

    /// <summary>
    /// Sequence numbers for outgoing frames. The counter is shared static state with no locking.
    /// </summary>
    public static class CLIQAPIQueryCommandSRCManager
    {
        /// <summary>
        /// The first call returns 128. After that the counter wraps within 0 to 63, because 129
        /// &gt; 63 resets it to 0. So the SRC values run 128, then 128 to 191 repeating, always
        /// with bit 7 set.
        /// </summary>
        private static byte _NextSRC = 128;

        public static byte GetNext()
        {
            byte src = (byte)(128 | _NextSRC);
            _NextSRC++;

            if (_NextSRC > 63)
            {
                _NextSRC = 0;
            }

            return src;
        }
    }

    public class CLIQAPICustomResponseCommand
    {
        public byte KEY { get; set; }
        public byte ADR { get; set; }
        public byte SRC { get; set; }
        public byte ACK { get; set; }
        public byte SLN { get; set; }
        public byte[] DTA { get; set; }
        public byte CKS { get; set; }

        public CLIQAPICustomResponseCommand()
        {
            DTA = new byte[0];
        }

        public CLIQAPICustomResponseCommand(byte[] command)
        {
            int commandLength = command.Length;
            if (commandLength < 6)
            {
                throw new CLIQAPIQueryAndResponseCommnadCannotBeCreatedFromByteArrayException();
            }

            KEY = command[0];
            ADR = command[1];
            SRC = command[2];
            ACK = command[3];
            SLN = command[4];
            if ((SLN + 6) != commandLength)
            {
                throw new CLIQAPIQueryAndResponseCommnadCannotBeCreatedFromByteArrayException();
            }
            DTA = new byte[SLN];
            System.Array.Copy(command, 5, DTA, 0, SLN);
            CKS = command[commandLength-1];
        }

        public byte[] ToArray()
        {
            // The layout is 5 header bytes, the data, then CKS. SLN is written as stored and is
            // not recomputed from DTA.
            byte[] rCommand = new byte[6 + DTA.Length];
            rCommand[0] = KEY;
            rCommand[1] = ADR;
            rCommand[2] = SRC;
            rCommand[3] = ACK;
            rCommand[4] = SLN;
            CLIQAPIArrayUtils.CopyArrayIntoArray(DTA, 0, ref rCommand, 5, DTA.Length);
            rCommand[rCommand.Length - 1] = CKS;

            return rCommand;
        }
    }

    public class CLIQAPIResponseCommand
    {
        public byte KEY { get; set; }
        public byte ADR { get; set; }
        public byte SRC { get; set; }
        public byte ACK { get; set; }
        public byte SLN { get; set; }
        public byte[] DTA { get; set; }
        public byte CKS { get; set; }

        public CLIQAPIResponseCommand()
        {
            DTA = new byte[0];
        }

        public CLIQAPIResponseCommand(byte[] command)
        {
            int commandLength = command.Length;
            if (commandLength < 6)
            {
                throw new CLIQAPIQueryAndResponseCommnadCannotBeCreatedFromByteArrayException();
            }

            KEY = command[0];
            ADR = command[1];
            SRC = command[2];
            ACK = command[3];
            SLN = command[4];
            if ((SLN + 6) != commandLength)
            {
                throw new CLIQAPIQueryAndResponseCommnadCannotBeCreatedFromByteArrayException();
            }
            DTA = new byte[SLN];
            System.Array.Copy(command, 5, DTA, 0, SLN);
            CKS = command[commandLength-1];
        }

        public byte[] ToArray()
        {
            byte[] rCommand = new byte[6 + DTA.Length];
            rCommand[0] = KEY;
            rCommand[1] = ADR;
            rCommand[2] = SRC;
            rCommand[3] = ACK;
            rCommand[4] = SLN;
            CLIQAPIArrayUtils.CopyArrayIntoArray(DTA, 0, ref rCommand, 5, DTA.Length);
            rCommand[rCommand.Length - 1] = CKS;

            return rCommand;
        }
    }
}
