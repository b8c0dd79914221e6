/*
 * Holds the state for executing a protected command and supplies the index types that number such
 * commands. The context records the port, command code, index, authentication progress, identities
 * and the results gathered so far. ProtectedCommandIndexFactory turns an optional value and
 * IndexType into a short, integer, block-numbered or empty index. Each index can be read as an
 * integer or as bytes and advanced with Increment and IncrementBlock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CLIQAPI.Interfaces;
using CLIQAPI.Types.Communication;
using CLIQAPI.Types.Diagnostics;
using CLIQAPI.Types.General;
using CLIQAPIUtils.DataProtection;
using SecureSessionManagement;
using SecureSessionManagement.MulticommandStatus;
using OnlineSOs.Enumerations.SecureServer;
using OnlineSOs.Messages.Diagnostic;
using Optional;
using Optional.Unsafe;
using SecureSessionManagement.OperationContextManager;

namespace SecureSessionManagement.OperationContextManager.OperationContextDataClasses
{
    public class OperationContextDataExecuteProtectedCommand
    {
        /// <summary>
        /// CliqPort, CommandCode and Index are get-only, so this constructor leaves them at their
        /// default values, with Index null.
        /// </summary>
        public OperationContextDataExecuteProtectedCommand()
        {
        }

        public OperationContextDataExecuteProtectedCommand(CLIQAPIPDPort cliqPort, byte commandCode, IProtectedCommandIndex index)
        {
            CliqPort = cliqPort;
            CommandCode = commandCode;
            Index = index;
        }

        public CLIQAPIPDPort CliqPort { get; }
        public byte CommandCode { get; }
        public IProtectedCommandIndex Index { get; }
        /// <summary>
        /// Created with the instance and never replaced, so results can only be added to this list,
        /// not swapped out.
        /// </summary>
        public List<ProtectedCommandResultsDto> ProtectedCommandResults { get; } = new List<ProtectedCommandResultsDto>();
        public CLIQAPIPublicIdentity MasterElementPid { get; set; }
        public MulticommandStatusExecuteProtectedCommand Status { get; set; }
        public DateTime AuthenticationRequestForPresenceDateTime { get; set; }
        /// <summary>
        /// Unlike ProtectedCommandResults, this list has no initializer and is null until assigned.
        /// </summary>
        public List<byte[]> CommandsSent { get; set; }
        public CLIQAPIElementIdentityExtended MasterElementIdentity { get; set; }
        public CLIQAPIElementIdentityExtended SlaveIdentity { get; set; }
        public byte[] RandomNumber1 { get; set; }
        public byte[] RandomNumber2 { get; set; }
    }

    /// <summary>
    /// One result per executed command: the protected result bytes, a numeric result code and the
    /// index used. Index is an Option, matching IProtectedCommandIndex.GetAsInteger, which is None
    /// for the empty index.
    /// </summary>
    public class ProtectedCommandResultsDto
    {
        public ProtectedCommandResultsDto(CLIQAPIProtectedBytes commandResult, int commandResultCode, Option<int> index)
        {
            CommandResult = commandResult;
            CommandResultCode = commandResultCode;
            Index = index;
        }

        public CLIQAPIProtectedBytes CommandResult { get; }
        public int CommandResultCode { get; }
        public Option<int> Index { get; }
    }

    /// <summary>
    /// Plain 16-bit index with no block part: the block methods do nothing and IsBlockIndex is
    /// false.
    /// </summary>
    public class ShortProtectedCommandIndex : IProtectedCommandIndex
    {
        private short _index;

        public ShortProtectedCommandIndex(short index)
        {
            _index = index;
        }

        public Option<int> GetAsInteger()
        {
            return ((int) _index).Some();
        }

        /// <summary>
        /// BitConverter uses the machine byte order, so on a little-endian machine index 5 gives
        /// the two bytes 05 00.
        /// </summary>
        public byte[] GetAsByteArray()
        {
            return BitConverter.GetBytes(_index);
        }

        /// <summary>
        /// In an unchecked context 32767 wraps to -32768, and CanContainNextValue still reports
        /// true.
        /// </summary>
        public void Increment()
        {
            _index++;
        }

        public bool CanContainNextValue()
        {
            return true;
        }

        public void IncrementBlock()
        {
        }

        public void ResetBlock()
        {
        }

        public bool IsBlockIndex()
        {
            return false;
        }
    }

    /// <summary>
    /// A 16-bit index followed by a 16-bit block number. The block number starts at 0 as the field
    /// default and changes only through IncrementBlock and ResetBlock, while Increment moves only
    /// the index.
    /// </summary>
    public class BlockNumberProtectedCommandIndex : IProtectedCommandIndex
    {
        private const int DefaultBlockNumber = 0;
        private short _index;
        private short _blockNumber;

        public BlockNumberProtectedCommandIndex(short index)
        {
            _index = index;
        }

        /// <summary>
        /// Only the index is reported; the block number never appears in the integer form.
        /// </summary>
        public Option<int> GetAsInteger()
        {
            return ((int) _index).Some();
        }

        /// <summary>
        /// Four bytes, index first: index 3 with block 1 gives 03 00 01 00 on a little-endian
        /// machine.
        /// </summary>
        public byte[] GetAsByteArray()
        {
            return GetAsByteArray(_index, _blockNumber);
        }

        public void Increment()
        {
            _index++;
        }

        public bool CanContainNextValue()
        {
            return true;
        }

        public void IncrementBlock()
        {
            _blockNumber++;
        }

        public void ResetBlock()
        {
            _blockNumber = DefaultBlockNumber;
        }

        public bool IsBlockIndex()
        {
            return true;
        }

        private static byte[] GetAsByteArray(short value1, short value2)
        {
            var array1 = GetAsByteArray(value1);
            var array2 = GetAsByteArray(value2);

            return array1.Concat(array2).ToArray();
        }

        private static IEnumerable<byte> GetAsByteArray(short value)
        {
            var bytes = BitConverter.GetBytes(value);
            return new[] {bytes[0], bytes[1]};
        }
    }

    /// <summary>
    /// Stands for a command with no index: no integer value, zero bytes and CanContainNextValue
    /// false, while every mutating method does nothing.
    /// </summary>
    public class EmptyProtectedCommandIndex : IProtectedCommandIndex
    {
        public Option<int> GetAsInteger()
        {
            return Option.None<int>();
        }

        public byte[] GetAsByteArray()
        {
            return new byte[0];
        }

        public void Increment()
        {
        }

        public bool CanContainNextValue()
        {
            return false;
        }

        public void IncrementBlock()
        {
        }

        public void ResetBlock()
        {
        }

        public bool IsBlockIndex()
        {
            return false;
        }
    }

    public class ProtectedCommandIndexFactory : IProtectedCommandIndexFactory
    {
        /// <summary>
        /// An index is built only when both options hold a value; otherwise, or for an IndexType
        /// not matched below, the empty index is returned.
        /// </summary>
        public IProtectedCommandIndex Create(Option<int> index, Option<IndexType> indexType)
        {
            if (index.HasValue && indexType.HasValue)
            {
                if (indexType.ValueOrDefault() == IndexType.Short)
                {
                    // The cast keeps only the low 16 bits, so in an unchecked context 70000
                    // becomes 4464 and 40000 becomes -25536; the block-numbered branch below
                    // truncates the same way.
                    return new ShortProtectedCommandIndex((short) index.ValueOrDefault());
                }

                if (indexType.ValueOrDefault() == IndexType.Integer)
                {
                    // The integer variant receives the value without truncation.
                    return new IntProtectedCommandIndex(index.ValueOrDefault());
                }

                if (indexType.ValueOrDefault() == IndexType.WithBlockNumber)
                {
                    return new BlockNumberProtectedCommandIndex((short) index.ValueOrDefault());
                }
            }

            return new EmptyProtectedCommandIndex();
        }
    }
}
