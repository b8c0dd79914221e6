/*
 * Handles custom commands that arrive as byte frames. DispatchCustomCommand reads the command code
 * from byte 3, carries out the matching action and fills a six-byte answer. The answer echoes
 * bytes 1 and 2 of the command and ends with a checksum. Code 0x01 pauses the calling thread for a
 * delay taken from the command. Codes 0x02 and 0x03 post start and end firmware-update messages
 * through a message manager fetched on first use from the static ClassFactory, so ClassFactory
 * must be assigned before either code is handled.
 */
using MessagesManager.Messages.Programming;
using Interfaces.Managers;
using Interfaces.Misc;
using ClientCLIQAPIs;
using Interfaces.ClassFactory;
using Interfaces.IO;
using CLIQAPI.Utils.QueryAndResponse;
using CLIQAPI.Utils.General;
using CLIQAPIRemotePD;
using CLIQAPI.Exceptions.RemotePD;
using CLIQAPI.Utils.Conversions;
using CLIQAPI.Types.General;
using CLIQAPI.Types.Diagnostics;
using CLIQAPI.Types.RemotePD;
using CLIQAPI.Constants;
using CLIQAPIConstants;

namespace Heimdal.Utils
{
  public class ClientCustomCommandDispatcher : IClientCustomCommandProcessorDispatcher, IClientCLIQAPICustomCommandProcessorDispatcher
  {
    public static IClassFactory ClassFactory;

    private IMessageManager _MessageManager;
    private IMessageManager MessageManager
    {
      get
      {
        // The manager is resolved on first use and cached, so later calls reuse the same instance.
        if (_MessageManager == null)
        {
          _MessageManager = ClassFactory.Managers.MessageManager();
        }
        return _MessageManager;
      }
    }

    /// <summary>
    /// Returns true for every handled code, and unknown codes count as handled: they get an
    /// UnknownCommandCode answer and result. Returns false only when an exception is thrown, and
    /// then commandAnswer and result keep the values the caller passed in.
    /// </summary>
    public bool DispatchCustomCommand(ref byte[] commandAnswer, ref int result, byte[] command)
    {
      try
      {
        switch (command[3])
        {
          #region DelayBetweenDownloaderAndFirmwareDownloading
          case 0x01:
            ProcessCustomCommandDelayBetweenDownloaderAndFirmwareDownloading(command);
            commandAnswer = BuildOKCommandAnswer(command);
            result = 0;
            return true;
          #endregion

          #region Start/EndFirmwareUpdate
          case 0x02:
            ProcessCustomCommandStartFirmwareUpdate();
            commandAnswer = BuildOKCommandAnswer(command);
            result = 0;
            return true;
          case 0x03:
            ProcessCustomCommandEndFirmwareUpdate();
            commandAnswer = BuildOKCommandAnswer(command);
            result = 0;
          return true;
          #endregion            
          default:
            commandAnswer = BuildUnknownCommandCodeAnswer(command);
            result = CLIQAPICustomCommandResults.CustomCommandResult_UnknownCommandCode;
            return true;
        }
      }
      catch
      {
        return false;
      }
    }

    private byte[] BuildUnknownCommandCodeAnswer(byte[] command)
    {
      // Layout: response key, the two echoed command bytes, the result code, a data length of
      // zero, then the checksum.
      byte[] answer = new byte[6];

      answer[0] = CLIQAPICommunicationConstants.KCommunications_CustomResponseCommandKey;
      answer[1] = command[1];
      answer[2] = command[2];

      answer[3] = CLIQAPICustomCommandResults.CustomCommandResult_UnknownCommandCode;
      answer[4] = 0;
      answer[5] = GetCommandCKS(answer);

      return answer;
    }

    private byte[] BuildOKCommandAnswer(byte[] command)
    {
      byte[] answer = new byte[6];

      answer[0] = CLIQAPICommunicationConstants.KCommunications_CustomResponseCommandKey;
      answer[1] = command[1];
      answer[2] = command[2];

      answer[3] = CLIQAPICustomCommandResults.CustomCommandResult_OK;
      answer[4] = 0x00;
      answer[5] = GetCommandCKS(answer);

      return answer;
    }

    /// <summary>
    /// Adds the five header bytes and then the number of data bytes given by byte 4, and returns
    /// the two's complement of the low byte, so every byte of the frame including the checksum sums
    /// to a multiple of 256. A sum of 500 gives 500 % 256 = 244 and a checksum of 12. A sum
    /// divisible by 256 gives 256, which the byte cast turns into 0.
    /// </summary>
    private byte GetCommandCKS(byte[] command)
    {
      int sum = (int)command[0] + (int)command[1] + (int)command[2] + (int)command[3] + (int)command[4];

      if (command[4] > 0)
      {
        for (int i = 0; i < command[4]; i++)
        {
          sum = sum + (int)command[5 + i];
        }
      }
      return (byte)(256 - sum % 256);
    }

    private void ProcessCustomCommandDelayBetweenDownloaderAndFirmwareDownloading(byte[] command)
    {
      // The delay is little-endian, with byte 5 as the low byte and byte 6 as the high byte, and
      // Thread.Sleep reads it as milliseconds, so 0xE8, 0x03 waits 1000 ms. A value of zero skips
      // the sleep.
      ushort waitTime = (ushort)(command[6] << 8 | command[5]);
      if(waitTime > 0)
      {
        System.Threading.Thread.Sleep(waitTime);
      }
    }

    private void ProcessCustomCommandStartFirmwareUpdate()
    {
      MessageManager.Send(new StartUpdatingFirmwareMessage());
    }

    private void ProcessCustomCommandEndFirmwareUpdate()
    {
      MessageManager.Send(new EndUpdatingFirmwareMessage());
    }
  }
}
