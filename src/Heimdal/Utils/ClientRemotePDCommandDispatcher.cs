/*
 * Handles remote PD commands that arrive as byte frames and builds a checksummed answer for each.
 * DispatchRemotePDCommand reads the code from byte 2 and routes it to a handler, and most handlers
 * call RemotePDManager and pack its reply into the answer's data section. Download and config
 * commands first unpack their payload into a file in the temp folder, hand that file's path to the
 * manager, and then delete the file. Start and end commands only post messages through a message
 * manager fetched lazily from the static ClassFactory. A manager exception with an error code
 * becomes that code in the answer's result byte, and other failures become UnknownError or
 * UnknownCommandCode.
 */
using System;
using System.Linq;
using System.Text;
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
  public class ClientRemotePDCommandDispatcher : IClientRemotePDCommandProcessorDispatcher, IClientCLIQAPIRemotePDCommandProcessorDispatcher
  {
    public static IClassFactory ClassFactory;

    private IMessageManager _MessageManager;
    private IMessageManager MessageManager
    {
      get
      {
        // The manager is resolved on first use and cached; ClassFactory must already be assigned
        // at that point.
        if (_MessageManager == null)
        {
          _MessageManager = ClassFactory.Managers.MessageManager();
        }
        return _MessageManager;
      }
    }

    public ClientRemotePDCommandDispatcher() { }

    /// <summary>
    /// For handlers that build their own answer, the return value is the result byte read back from
    /// answer[2], so what is returned agrees with what is sent. An unknown code, or an exception
    /// that escapes a handler, produces the UnknownCommandCode answer and result.
    /// </summary>
    public byte DispatchRemotePDCommand(ref byte[] commandAnswer, byte[] command)
    {
      try
      {
        switch (command[2])
        {
          #region GetRPDCommands
          case 0x01:
            commandAnswer = ProcessRemotePDCommandGetRPDVersion(command);
            return GetResultFromAnswer(commandAnswer);
          case 0x02:
            commandAnswer = ProcessRemotePDCommandGetRPDIdentity(command);
            return GetResultFromAnswer(commandAnswer);
          case 0x03:
            commandAnswer = ProcessRemotePDCommandWipe(command);
            return GetResultFromAnswer(commandAnswer);
          #endregion

          #region DownloadFirmwareCommand
          // Both codes take the same firmware download path.
          case 0x04:
          case 0x0F:
            commandAnswer = ProcessRemotePDCommandDownloadFirmware(command);
            return GetResultFromAnswer(commandAnswer);
          // Start and end commands only post a message, then answer OK with result 0 right away.
          case 0x05:
            ProcessRemotePDCommandStartDownloadFirmware(command);
            commandAnswer = BuildOKCommandAnswer(command);
            return 0x0;
          case 0x06:
            ProcessRemotePDCommandEndDownloadFirmware(command);
            commandAnswer = BuildOKCommandAnswer(command);
            return 0x0;
          #endregion

          #region DownloadBootloaderCommand
          // Both codes take the same bootloader download path.
          case 0x07:
          case 0x10:
            commandAnswer = ProcessRemotePDCommandDownloadBootloader(command);
            return GetResultFromAnswer(commandAnswer);
          case 0x08:
            ProcessRemotePDCommandStartDownloadBootloader(command);
            commandAnswer = BuildOKCommandAnswer(command);
            return 0x0;
          case 0x09:
            ProcessRemotePDCommandEndDownloadBootloader(command);
            commandAnswer = BuildOKCommandAnswer(command);
            return 0x0;
          #endregion

          #region ProgramRemotePDWithConfigFileCommand
          // Both codes take the same config-file programming path.
          case 0x0A:
          case 0x11:
            commandAnswer = ProcessRemotePDCommandProgramRemotePDWithConfigFile(command);
            return GetResultFromAnswer(commandAnswer);
          #endregion

          #region GetMACAddress            
          case 0x0B:
            commandAnswer = ProcessRemotePDCommandGetMACAddress(command);
            return GetResultFromAnswer(commandAnswer);
          #endregion

          #region GetSerialNumberCommand
          case 0x0C:
            commandAnswer = ProcessRemotePDCommandGetSerialNumber(command);
            return GetResultFromAnswer(commandAnswer);
          #endregion

          #region GetRPDBootloaderVersionCommand
          case 0x0D:
            commandAnswer = ProcessRemotePDCommandGetRPDBootloaderVersion(command);
            return GetResultFromAnswer(commandAnswer);
          #endregion

          default:
            commandAnswer = BuildUnknownCommandCodeAnswer(command);
            return CLIQAPIRemotePDCommandResults.RemotePDCommandResult_UnknownCommandCode;
        }
      }
      catch
      {
        commandAnswer = BuildUnknownCommandCodeAnswer(command);
        return CLIQAPIRemotePDCommandResults.RemotePDCommandResult_UnknownCommandCode;
      }
    }

    private byte[] BuildUnknownCommandCodeAnswer(byte[] command)
    {
      // Every builder in this class uses this layout. Byte 0 is the response key, byte 1 is echoed
      // from the command, and byte 2 is the result code. Bytes 3-6 hold the data length as a
      // 32-bit integer in BitConverter byte order, followed by the data and one checksum byte.
      // With no data the answer is 8 bytes and the checksum is at index 7.
      byte[] answer = new byte[8];

      answer[0] = CLIQAPICommunicationConstants.KCommunications_RemotePDResponseCommandKey;
      answer[1] = command[1];
      answer[2] = CLIQAPIRemotePDCommandResults.RemotePDCommandResult_UnknownCommandCode;
      CLIQAPIArrayUtils.CopyArrayIntoArray(BitConverter.GetBytes(0), 0, ref answer, 3, 4);
      answer[7] = GetCommandCKS(answer);

      return answer;
    }

    private byte[] BuildOKCommandAnswer(byte[] command, byte[] data)
    {
      // With 12 data bytes the answer is 20 bytes: the data fills indices 7-18 and the checksum
      // goes in index 19.
      byte[] answer = new byte[8 + data.Length];

      answer[0] = CLIQAPICommunicationConstants.KCommunications_RemotePDResponseCommandKey;
      answer[1] = command[1];
      answer[2] = CLIQAPIRemotePDCommandResults.RemotePDCommandResult_OK;
      CLIQAPIArrayUtils.CopyArrayIntoArray(BitConverter.GetBytes(data.Length), 0, ref answer, 3, 4);
      CLIQAPIArrayUtils.CopyArrayIntoArray(data, 0, ref answer, 7, data.Length);
      answer[answer.Length - 1] = GetCommandCKS(answer);

      return answer;
    }

    private byte[] BuildOKCommandAnswer(byte[] command)
    {
      byte[] answer = new byte[8];

      answer[0] = CLIQAPICommunicationConstants.KCommunications_RemotePDResponseCommandKey;
      answer[1] = command[1];
      answer[2] = CLIQAPIRemotePDCommandResults.RemotePDCommandResult_OK;
      CLIQAPIArrayUtils.CopyArrayIntoArray(BitConverter.GetBytes(0), 0, ref answer, 3, 4);
      answer[answer.Length - 1] = GetCommandCKS(answer);

      return answer;
    }

    private byte[] BuildErrorCommandAnswer(byte[] command)
    {
      return BuildErrorCommandAnswer(command, CLIQAPIRemotePDCommandResults.RemotePDCommandResult_UnknownError);
    }

    private byte[] BuildErrorCommandAnswer(byte[] command, int errorCode)
    {
      byte[] answer = new byte[8];

      answer[0] = CLIQAPICommunicationConstants.KCommunications_RemotePDResponseCommandKey;
      answer[1] = command[1];
      // Only the low byte of the error code fits in the result byte, so a code of 0x105 is sent as
      // 0x05.
      answer[2] = (byte)errorCode;
      CLIQAPIArrayUtils.CopyArrayIntoArray(BitConverter.GetBytes(0), 0, ref answer, 3, 4);
      answer[7] = GetCommandCKS(answer);

      return answer;
    }

    /// <summary>
    /// Adds bytes 0-6, then the data bytes whose count it reads back from bytes 3-6, so it must run
    /// after the length and the data are written. The checksum makes the total of all bytes a
    /// multiple of 256. A sum of 300 gives 300 % 256 = 44 and a checksum of 212, and a sum
    /// divisible by 256 gives 256, which casts to 0.
    /// </summary>
    private byte GetCommandCKS(byte[] command)
    {
      int sum = (int)command[0] + (int)command[1] + (int)command[2] + (int)command[3] + (int)command[4] + (int)command[5] + (int)command[6];
      int commandDataByteCount = BitConverter.ToInt32(command, 3);

      if (commandDataByteCount > 0)
      {
        for (int i = 0; i < commandDataByteCount; i++)
        {
          sum = sum + (int)command[7 + i];
        }
      }
      return (byte)(256 - sum % 256);
    }

    /// <summary>
    /// The result byte sits at index 2 of every answer this class builds.
    /// </summary>
    private byte GetResultFromAnswer(byte[] answer)
    {
      return answer[2];
    }

    private static void ValidateFileName(string fileName)
    {
      // Rejects null, empty, "." and "..", and any character from GetInvalidFileNameChars, a set
      // that includes the platform's directory separator, so the name taken from the frame names a
      // single entry in the temp folder. The ArgumentException thrown here reaches the handler's
      // general catch and becomes an UnknownError answer.
      if (string.IsNullOrEmpty(fileName) || fileName == "." || fileName == ".." ||
          fileName.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) >= 0)
      {
        throw new ArgumentException("Invalid file name.", "fileName");
      }
    }

    private byte[] ProcessRemotePDCommandGetRPDVersion(byte[] command)
    {
      try
      {
        // Data is six shorts: the three hardware fields, then the three firmware fields.
        CLIQAPIRemotePDVersion version = RemotePDManager.GetRemotePDVersion();
        byte[] data = CLIQAPICommandDataUtils.GetEmptyData();
        CLIQAPICommandDataUtils.AddShortToData(ref data, version.Hardware1);
        CLIQAPICommandDataUtils.AddShortToData(ref data, version.Hardware2);
        CLIQAPICommandDataUtils.AddShortToData(ref data, version.Hardware3);
        CLIQAPICommandDataUtils.AddShortToData(ref data, version.Firmware1);
        CLIQAPICommandDataUtils.AddShortToData(ref data, version.Firmware2);
        CLIQAPICommandDataUtils.AddShortToData(ref data, version.Firmware3);
        return BuildOKCommandAnswer(command, data);
      }
      catch (CLIQAPIRemotePDGetRemotePDVersionException e)
      {
        // A manager failure carries its own error code into the result byte, and any other
        // exception reports UnknownError; every handler below maps errors the same way.
        return BuildErrorCommandAnswer(command, e.ErrorCode);
      }
      catch (Exception)
      {
        return BuildErrorCommandAnswer(command);
      }
    }

    private byte[] ProcessRemotePDCommandGetRPDBootloaderVersion(byte[] command)
    {
      try
      {
        // Data is three shorts: major, minor, build.
        CLIQAPIRemotePDBootloaderVersion version = RemotePDManager.GetRemotePDBootloaderVersion();
        byte[] data = CLIQAPICommandDataUtils.GetEmptyData();
        CLIQAPICommandDataUtils.AddShortToData(ref data, version.Major);
        CLIQAPICommandDataUtils.AddShortToData(ref data, version.Minor);
        CLIQAPICommandDataUtils.AddShortToData(ref data, version.Build);
        return BuildOKCommandAnswer(command, data);
      }
      catch (CLIQAPIRemotePDGetRemotePDBootloaderVersionException e)
      {
        return BuildErrorCommandAnswer(command, e.ErrorCode);
      }
      catch (Exception)
      {
        return BuildErrorCommandAnswer(command);
      }
    }

    private byte[] ProcessRemotePDCommandGetRPDIdentity(byte[] command)
    {
      try
      {
        // Data layout: company byte, CYMENEX length byte and text, FCode byte, then Group and UID
        // as integers.
        CLIQAPIElementIdentityExtended remotePDIdentity = RemotePDManager.GetRemotePDIdentity();
        byte[] data = CLIQAPICommandDataUtils.GetEmptyData();
        CLIQAPICommandDataUtils.AddByteToData(ref data, CLIQAPIConversions.AACompanyCodeToByte(remotePDIdentity.AACompany));
        // The CYMENEX string carries a length prefix of one byte, so a length over 255 is cut to its
        // low byte.
        CLIQAPICommandDataUtils.AddByteToData(ref data, (byte)remotePDIdentity.CYMENEX.Length);
        CLIQAPICommandDataUtils.AddStringToData(ref data, remotePDIdentity.CYMENEX);
        CLIQAPICommandDataUtils.AddByteToData(ref data, CLIQAPIConversions.CLIQAPIFCodeToByte(remotePDIdentity.FCode));
        CLIQAPICommandDataUtils.AddIntegerToData(ref data, remotePDIdentity.Group);
        CLIQAPICommandDataUtils.AddIntegerToData(ref data, remotePDIdentity.UID);
        return BuildOKCommandAnswer(command, data);
      }
      catch (CLIQAPIRemotePDGetRemotePDIdentityException e)
      {
        return BuildErrorCommandAnswer(command, e.ErrorCode);
      }
      catch (Exception)
      {
        return BuildErrorCommandAnswer(command);
      }
    }

    private byte[] ProcessRemotePDCommandWipe(byte[] command)
    {
      try
      {
        RemotePDManager.Wipe();        
        return BuildOKCommandAnswer(command);
      }
      catch (CLIQAPIRemotePDWipeException e)
      {
        return BuildErrorCommandAnswer(command, e.ErrorCode);
      }
      catch (Exception)
      {
        return BuildErrorCommandAnswer(command);
      }
    }

    private byte[] ProcessRemotePDCommandDownloadFirmware(byte[] command)
    {
      IFolder tempFolder = null;
      IFile file = null;
      try
      {
        CLIQAPIRemotePDQueryCommand query = new CLIQAPIRemotePDQueryCommand(command);
        // Query data layout: byte 0 is the FCode, byte 1 is the file-name length n, then come n
        // name bytes, then the file contents.
        CLIQAPIFCode remotePDFCode = CLIQAPIConversions.ByteToCLIQAPIFCode(CLIQAPICommandDataUtils.GetByteFromData(query.DTA, 0));
        int fileNameByteCount = CLIQAPICommandDataUtils.GetByteFromData(query.DTA, 1);
        string fileName = CLIQAPICommandDataUtils.GetStringFromData(query.DTA, 2, fileNameByteCount);
        ValidateFileName(fileName);
        // The file contents are what remains of the SLN bytes after the two prefix bytes and the
        // name. With SLN 110 and a 10-byte name, 98 bytes are read starting at offset 12.
        int fileDataByteCount = query.SLN - 1 - 1 - fileNameByteCount;
        byte[] fileData = CLIQAPIArrayUtils.Slice(query.DTA, 2 + fileNameByteCount, fileDataByteCount);
        try
        {
          tempFolder = ClassFactory.General.IO.GenerateStorage().GetTempFolder();
          if (tempFolder.ExistsFile(fileName))
          {
            tempFolder.DeleteFile(fileName);
          }
          file = tempFolder.CreateFile(fileName, true);
          file.Append(fileData);
          // The file is disposed before its path is handed to the manager, so the manager works on
          // a closed file.
          file.Dispose();
          RemotePDManager.DownloadRemotePDFirmware(remotePDFCode, file.FilePath);
          return BuildOKCommandAnswer(command);
        }
        finally
        {
          // This runs on both success and failure, so the temp file is removed whether or not the
          // download went through and exists only for the length of the manager call.
          if (file != null)
          {
            file.Dispose();
            file = null;
          }
          if (tempFolder.ExistsFile(fileName))
          {
            tempFolder.DeleteFile(fileName);
          }
        }

      }
      catch (CLIQAPIRemotePDDownloadFirmwareException e)
      {
        return BuildErrorCommandAnswer(command, e.ErrorCode);
      }
      catch (Exception)
      {
        return BuildErrorCommandAnswer(command);
      }
    }

    private void ProcessRemotePDCommandStartDownloadFirmware(byte[] command)
    {
      MessageManager.Send(new StartUpdatingFirmwareMessage());
    }

    private void ProcessRemotePDCommandEndDownloadFirmware(byte[] command)
    {
      MessageManager.Send(new EndUpdatingFirmwareMessage());
    }

    /// <summary>
    /// Uses the same frame parsing, temp-file handling and error mapping as the firmware download,
    /// but passes the file to the bootloader download and catches the bootloader exception type.
    /// </summary>
    private byte[] ProcessRemotePDCommandDownloadBootloader(byte[] command)
    {
      IFolder tempFolder = null;
      IFile file = null;
      try
      {
        CLIQAPIRemotePDQueryCommand query = new CLIQAPIRemotePDQueryCommand(command);
        CLIQAPIFCode remotePDFCode = CLIQAPIConversions.ByteToCLIQAPIFCode(CLIQAPICommandDataUtils.GetByteFromData(query.DTA, 0));
        int fileNameByteCount = CLIQAPICommandDataUtils.GetByteFromData(query.DTA, 1);
        string fileName = CLIQAPICommandDataUtils.GetStringFromData(query.DTA, 2, fileNameByteCount);
        ValidateFileName(fileName);
        int fileDataByteCount = query.SLN - 1 - 1 - fileNameByteCount;
        byte[] fileData = CLIQAPIArrayUtils.Slice(query.DTA, 2 + fileNameByteCount, fileDataByteCount);
        try
        {
          tempFolder = ClassFactory.General.IO.GenerateStorage().GetTempFolder();
          if (tempFolder.ExistsFile(fileName))
          {
            tempFolder.DeleteFile(fileName);
          }
          file = tempFolder.CreateFile(fileName, true);
          file.Append(fileData);
          file.Dispose();
          RemotePDManager.DownloadRemotePDBootloader(remotePDFCode, file.FilePath);
          return BuildOKCommandAnswer(command);
        }
        finally
        {
          if (file != null)
          {
            file.Dispose();
            file = null;
          }
          if (tempFolder.ExistsFile(fileName))
          {
            tempFolder.DeleteFile(fileName);
          }
        }
      }
      catch (CLIQAPIRemotePDDownloadBootloaderException e)
      {
        return BuildErrorCommandAnswer(command, e.ErrorCode);
      }
      catch (Exception)
      {
        return BuildErrorCommandAnswer(command);
      }
    }

    private void ProcessRemotePDCommandStartDownloadBootloader(byte[] command)
    {
      MessageManager.Send(new StartUpdatingBootloaderMessage());
    }

    private void ProcessRemotePDCommandEndDownloadBootloader(byte[] command)
    {
      MessageManager.Send(new EndUpdatingBootloaderMessage());
    }

    private byte[] ProcessRemotePDCommandProgramRemotePDWithConfigFile(byte[] command)
    {
      IFolder tempFolder = null;
      IFile file = null;
      // The config file always uses this fixed name, and the whole query data is written to it
      // unchanged, with no FCode or name prefix.
      string fileName = "ProgRPD.config";
      try
      {
        CLIQAPIRemotePDQueryCommand query = new CLIQAPIRemotePDQueryCommand(command);
        try
        {
          tempFolder = ClassFactory.General.IO.GenerateStorage().GetTempFolder();
          if (tempFolder.ExistsFile(fileName))
          {
            tempFolder.DeleteFile(fileName);            
          }
          file = tempFolder.CreateFile(fileName, true);
          file.Append(query.DTA);
          file.Dispose();
          RemotePDManager.ProgramRemotePDWithConfigFile(file.FilePath);
          return BuildOKCommandAnswer(command);
        }
        finally 
        {
          if (file != null)
          {
            file.Dispose();
            file = null;
          }
          if (tempFolder.ExistsFile(fileName))
          {
            tempFolder.DeleteFile(fileName);
          }

        }       
      }
      catch (CLIQAPIRemotePDProgramRemotePDWithConfigFileException e)
      {
        return BuildErrorCommandAnswer(command, e.ErrorCode);
      }
      catch (Exception)
      {
        return BuildErrorCommandAnswer(command);
      }
    }

    private byte[] ProcessRemotePDCommandGetMACAddress(byte[] command)
    {
      try
      {
        // Unlike the identity answer, no explicit length byte is added before the string here.
        string macAddress = RemotePDManager.GetRemotePDMACAddress();
        byte[] data = CLIQAPICommandDataUtils.GetEmptyData();
        CLIQAPICommandDataUtils.AddStringToData(ref data, macAddress);
        return BuildOKCommandAnswer(command, data);
      }
      catch (CLIQAPIRemotePDGetRemotePDMACAddressException e)
      {
        return BuildErrorCommandAnswer(command, e.ErrorCode);
      }
      catch (Exception)
      {
        return BuildErrorCommandAnswer(command);
      }
    }

    private byte[] ProcessRemotePDCommandGetSerialNumber(byte[] command)
    {
      try
      {
        // Same shape as the MAC address answer: one string in the data, wrapped in an OK answer.
        string serialNumber = RemotePDManager.GetRemotePDSerialNumber();
        byte[] data = CLIQAPICommandDataUtils.GetEmptyData();
        CLIQAPICommandDataUtils.AddStringToData(ref data, serialNumber);
        return BuildOKCommandAnswer(command, data);
      }
      catch (CLIQAPIRemotePDGetRemotePDSerialNumberException e)
      {
        return BuildErrorCommandAnswer(command, e.ErrorCode);
      }
      catch (Exception)
      {
        return BuildErrorCommandAnswer(command);
      }
    }
  }
}
