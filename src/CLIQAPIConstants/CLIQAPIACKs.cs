using System.Linq;
using System.Threading.Tasks;

namespace CLIQAPIConstants
{
    /// <summary>
    /// NOTE: BE CAREFUL WHEN ADDING NEW ENTRIES TO ACKs
    /// 1) Check the API Excel tables to make sure that the same decimal value is not used for different ACKs.
    /// 2) The ACKs constants ending with _SEQ are masked with 0x5X. This shouldn't be changed.
    /// 3) ACKs AS_NO_ANSWER_RESPONSE, AS_TIMEOUT_RCV_RESPONSE... are a little different, there ACKs are sent to the
    /// database but not replied to the reader. They're used in the database to know if a reader didn't reply properly.
    /// </summary>
    public class CLIQAPIACKs
    {
        // Generic ACKs

        /// <summary>
        /// 0x10 Operation in progress. Commands without response. Keep waiting for answer in MBI.
        /// </summary>
        public const byte InProgress = 16;

        /// <summary>
        /// 0x11 Operation Executed. Commands without response. OK in MBI.
        /// </summary>
        public const byte Executed = 17;

        /// <summary>
        /// 0x12 No change. Commands without response. OK in MBI.
        /// </summary>
        public const byte NoChange = 18;

        /// <summary>
        /// 0x15 I'm busy with a multipart sequence.
        /// </summary>
        public const byte InSequence = 21;

        /// <summary>
        /// 0x20 The command id is not known by the card.
        /// </summary>
        public const byte UnknownCommandCode = 32;

        /// <summary>
        /// 0x21 The card is not authenticated, needed for some operations, tools require it.
        /// </summary>
        public const byte AuthenticationFailed = 33;

        /// <summary>
        /// 0x22 Task MAC check failed.
        /// </summary>
        public const byte TaskMACCheckFailed = 34;

        /// <summary>
        /// 0x23 NKC cannot be read until the card is authenticated.
        /// </summary>
        public const byte KeyNotAuthorized = 35;

        /// <summary>
        /// 0x25 The card doesn't know the F-code.
        /// </summary>
        public const byte UnknownFCode = 37;

        /// <summary>
        /// 0x26 Operation forbidden in the current mode.
        /// </summary>
        public const byte WrongMode = 38;

        /// <summary>
        /// 0x2A The PIN is disabled.
        /// </summary>
        public const byte PINDisabled = 42;

        /// <summary>
        /// 0x2B FFC tried to unlock itself and new key was sent too fast.
        /// </summary>
        public const byte KeySequenceError = 43;

        /// <summary>
        /// 0x2D Operation failed because some setting is wrong.
        /// </summary>
        public const byte SettingsMismatch = 45;

        /// <summary>
        /// 0x30 No space to add device key in LOUK.
        /// </summary>
        public const byte CannotAddKeyToLOUK = 48;

        /// <summary>
        /// 0x31 Out of space to create lists.
        /// </summary>
        public const byte OutOfMemory = 49;

        /// <summary>
        /// 0x32 Device key not in LOUK or wrong firmware version, or the index value is out of range.
        /// </summary>
        public const byte InvalidIndex = 50;

        /// <summary>
        /// 0x33 RKey needs to read the result before deleting it.
        /// </summary>
        public const byte MustReadResultBeforeDeleting = 51;

        /// <summary>
        /// 0x34 Setting values are out of range.
        /// </summary>
        public const byte BadDataInCommand = 52;

        /// <summary>
        /// 0x35 8882: Front panel RKey: If the table exists but the RKey is not in the table, then we return this ack.
        /// </summary>
        public const byte ItemWasDeleted = 53;

        /// <summary>
        /// 0x40 Some data operation failed. The information didn't change.
        /// </summary>
        public const byte WriteDataError = 64;

        /// <summary>
        /// 0x41 Some data was corrupted.
        /// </summary>
        public const byte MemoryCorrupted = 65;

        /// <summary>
        /// 0x80 RKey: When not enough data for command was received.
        /// </summary>
        public const byte ElementNotPresent = 128;

        /// <summary>
        /// 0x81 RKey: When a command is sent and there is no answer.
        /// </summary>
        public const byte NoAnswerReceived = 129;

        /// <summary>
        /// 0x82 RKey: When there is no response from FFC over RS-485.
        /// </summary>
        public const byte TimeOutReceivingResponse = 130;

        /// <summary>
        /// 0x83 RKey: When response from FFC is received, but have a different COM protocol key.
        /// </summary>
        public const byte WrongKeyInResponse = 131;

        /// <summary>
        /// 0x84 RKey: When response from FFC is received, but have different original destination to this RKey.
        /// </summary>
        public const byte WrongAddressInResponse = 132;

        /// <summary>
        /// 0x85 RKey: When response from FFC have a wrong mark.
        /// </summary>
        public const byte WrongMarkInResponse = 133;

        /// <summary>
        /// 0x86 RKey: When response from FFC have a different data length to what the card expects.
        /// </summary>
        public const byte WrongDataLengthInResponse = 134;

        /// <summary>
        /// 0x87 RKey: When response from FFC has a wrong CKS.
        /// </summary>
        public const byte WrongChecksumInResponse = 135;

        /// <summary>
        /// 0x88 RKey: When COM from RKey to FFC timeout.
        /// </summary>
        public const byte TimeOutWhileSending = 136;

        /// <summary>
        /// 0x89 RKey: When response from FFC has a different COM protocol key to RKey command send.
        /// </summary>
        public const byte WrongKeyInCommand = 137;

        /// <summary>
        /// 0x8A RKey: When response from FFC has a wrong command length.
        /// </summary>
        public const byte WrongMessageLengthInCommand = 138;

        /// <summary>
        /// 0x8B RKey: When response from FFC has a wrong CKS.
        /// </summary>
        public const byte WrongChecksumInCommand = 139;

        /// <summary>
        /// 0x8C RKey: When FFC detect two messages to same destination.
        /// </summary>
        public const byte AnotherCommandInProgress = 140;

        /// <summary>
        /// 0x8D RKey: For MGKEFFCFRONT, when an RKey command is sent (LOAK/LOUK, systemkey....) and there is not systemkey inside.
        /// </summary>
        public const byte SystemKeyIsMissing = 141;

        /// <summary>
        /// 0x98 S&W: When remote PD is taking longer than expected to execute a command. (It seems this timeout is about 5secs)
        /// </summary>
        public const byte TimeOutWhileSWSendingCommandToPD = 152;

        /// <summary>
        /// 0x99 S&W: When remote PD COMMANDCODE_RESPONSE contain wrong key to command code.
        /// </summary>
        public const byte WrongKeySentToPD = 153;

        /// <summary>
        /// 0x9A S&W: When remote PD responds with a data length different from what the S&W expected.
        /// </summary>
        public const byte WrongDataLengthSendToPD = 154;

        /// <summary>
        /// 0x9B S&W: When remote PD responds with a mismatched CKS.
        /// </summary>
        public const byte WrongChecksumSentToPD = 155;

    }
}
