/*
 * Wraps a lazily created RPDAPIClass instance in static methods that read a Remote PD's identity,
 * versions, MAC address and serial number, wipe it, program it from a config file, or download
 * firmware and bootloader images. Most device operations check that the instance exists, call
 * SetupRemotePDPort, call the library and turn a nonzero return code into a typed exception
 * carrying that code. The identity found by the last successful port probe is cached in shared
 * static state and reused by IsRemotePDRemoved. The Async variants run the synchronous methods on
 * the thread pool.
 */
using CLIQAPI.Exceptions.RemotePD;
using CLIQAPI.Types.General;
using CLIQAPI.Utils.Conversions;
using CLIQAPIUtils.General;
using Interfaces.ClassFactory;
using Interfaces.Services.SetupOptions;
using RPDProgAPI;
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;

namespace CLIQAPIRemotePD
{
  public static class RemotePDManager
  {
    private const string dllFilename = "RPDProgAPI.dll";
    /// <summary>
    /// Must be assigned before OptionsService is first read, since that getter dereferences it.
    /// </summary>
    public static IClassFactory ClassFactory;
    /// <summary>
    /// Backing field for RemotePD; it stays null while construction keeps failing, and callers
    /// treat null as "API not registered".
    /// </summary>
    private static RPDAPIClass _RemotePD;
    private static Version _Version;
    /// <summary>
    /// Set by IsRemotePDConnectedInPort to the probed port and reset to 0 by SetupRemotePDPort
    /// before each device operation.
    /// </summary>
    private static short? _PortNumber;
    private static ISetupOptionsService _OptionsService;

    /// <summary>
    /// Identity from the last successful port probe; a failed probe leaves the previous value in
    /// place.
    /// </summary>
    private static CLIQAPI.Types.Diagnostics.CLIQAPIElementIdentityExtended _RemotePDIdentity;

    private static RPDAPIClass RemotePD
    {
      get
      {
        // A failed construction returns null, so the next access tries again. Concurrent first
        // accesses may each build an instance, but CompareExchange stores only the first non-null
        // one and every caller returns that field.
        if (_RemotePD == null)
          Interlocked.CompareExchange(ref _RemotePD, RpdApiClassClassFinder(), null);
        return _RemotePD;
      }
    }

    private static ISetupOptionsService OptionsService
    {
      get
      {
        // Resolved once through ClassFactory's service manager and cached; a null result is looked
        // up again on the next access.
        if (_OptionsService == null)
          _OptionsService = ClassFactory.Managers.ServiceManager().GetService<ISetupOptionsService>();
        return _OptionsService;
      }
    }

    public static bool IsAPIRegistered()
    {
      // Reading RemotePD triggers instantiation on the first call, so a construction failure can
      // be logged here.
      return RemotePD != null;
    }

    public static Version GetApiVersion()
    {
      try
      {
        if (_Version == null)
        {
          string location = Assembly.GetExecutingAssembly().Location;
          FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(Path.GetDirectoryName(location) + "\\" + "RPDProgAPI.dll");
          _Version = new Version(versionInfo.FileVersion.Replace(",", ".").Replace(" ", ""));
        }
        return _Version;
      }
      catch (Exception ex)
      {
        // Any failure (missing file, null or unparsable version) is logged once per process and
        // yields null; the next call retries because nothing was cached.
        EventLogLogger.LogWarning("Cannot locate file: RPDProgAPI.dll: " + ex.Message, LogEntryType.CannotLocateLibrary);
        return null;
      }
    }

    public static CLIQAPI.Types.Diagnostics.CLIQAPIElementIdentityExtended GetRemotePDIdentity()
    {
      short companyCode = 0;
      string cymenex = "";
      short fcode = 0;
      int group = 0;
      int uid = 0;
      if (RemotePD == null)
        throw new CLIQAPIRemotePDGetRemotePDIdentityException(null);
      SetupRemotePDPort();
      // The library fills these ref values; a return code of 0 means success and any other value
      // is thrown inside the exception.
      int rpdPid = RemotePD.getRpdPid(ref companyCode, ref cymenex, ref fcode, ref group, ref uid);
      if (rpdPid != 0)
        throw new CLIQAPIRemotePDGetRemotePDIdentityException(rpdPid, null);
      try
      {
        CLIQAPI.Types.Diagnostics.CLIQAPIElementIdentityExtended identity = new CLIQAPI.Types.Diagnostics.CLIQAPIElementIdentityExtended();
        // AACompany must be set before CYMENEX, because unpadding uses the company code. Casts to
        // byte keep only the low 8 bits of each short.
        identity.AACompany = CLIQAPIConversions.ByteToAACompanyCode((byte) companyCode);
        identity.CYMENEX = CLIQAPIMKSUtils.UnpadCYMENEX(cymenex, identity.AACompany);
        // A nonempty CYMENEX string marks the identity as CYMENEX/FCode/Group programmed; otherwise
        // ProgrammingMode keeps its default.
        if (!string.IsNullOrEmpty(cymenex))
          identity.ProgrammingMode = CLIQAPIProgrammingMode.ProgrammingModeMKSFCodeGroup;
        identity.FCode = CLIQAPIConversions.ByteToCLIQAPIFCode((byte) fcode);
        identity.Group = group;
        identity.UID = uid;
        return identity;
      }
      catch (Exception ex)
      {
        // Conversion failures are logged once per process and rethrown as the identity exception
        // with no inner exception.
        EventLogLogger.LogWarning("Cannot retrieve Remote PD identity: " + ex.Message, LogEntryType.CannotRetrieveIdentity);
        throw new CLIQAPIRemotePDGetRemotePDIdentityException(null);
      }
    }

    public static CLIQAPI.Types.RemotePD.CLIQAPIRemotePDVersion GetRemotePDVersion()
    {
      short hw1 = 0;
      short hw2 = 0;
      short hw3 = 0;
      short fw1 = 0;
      short fw2 = 0;
      short fw3 = 0;
      if (RemotePD == null)
        throw new CLIQAPIRemotePDGetRemotePDVersionException(null);
      SetupRemotePDPort();
      int rpdVersion = RemotePD.getRpdVersion(ref hw1, ref hw2, ref hw3, ref fw1, ref fw2, ref fw3);
      if (rpdVersion != 0)
        throw new CLIQAPIRemotePDGetRemotePDVersionException(rpdVersion, null);
      try
      {
        CLIQAPI.Types.RemotePD.CLIQAPIRemotePDVersion remotePdVersion = new CLIQAPI.Types.RemotePD.CLIQAPIRemotePDVersion();
        remotePdVersion.Hardware1 = hw1;
        remotePdVersion.Hardware2 = hw2;
        remotePdVersion.Hardware3 = hw3;
        remotePdVersion.Firmware1 = fw1;
        remotePdVersion.Firmware2 = fw2;
        remotePdVersion.Firmware3 = fw3;
        remotePdVersion.HasFirmware = true;
        // Firmware is reported absent only when all three parts are -1; for example (-1, -1, 0)
        // still counts as present.
        if (fw1 == -1 && fw2 == -1 && fw3 == -1)
          remotePdVersion.HasFirmware = false;
        return remotePdVersion;
      }
      catch (Exception ex)
      {
        EventLogLogger.LogWarning("Cannot retrieve Remote PD version: " + ex.Message, LogEntryType.CannotRetrieveVersion);
        throw new CLIQAPIRemotePDGetRemotePDVersionException(ex);
      }
    }

    public static CLIQAPI.Types.RemotePD.CLIQAPIRemotePDBootloaderVersion GetRemotePDBootloaderVersion()
    {
      short major = 0;
      short minor = 0;
      short build = 0;
      if (RemotePD == null)
        throw new CLIQAPIRemotePDGetRemotePDBootloaderVersionException(null);
      SetupRemotePDPort();
      int bootloaderVersion = RemotePD.getRpdBootloaderVersion(ref major, ref minor, ref build);
      if (bootloaderVersion != 0)
        throw new CLIQAPIRemotePDGetRemotePDBootloaderVersionException(bootloaderVersion, null);
      try
      {
        return new CLIQAPI.Types.RemotePD.CLIQAPIRemotePDBootloaderVersion()
        {
          Major = major,
          Minor = minor,
          Build = build
        };
      }
      catch (Exception ex)
      {
        // Logged once per process, then rethrown with the original exception as inner.
        EventLogLogger.LogWarning("Cannot retrieve Remote PD bootloader version: " + ex.Message, LogEntryType.CannotRetrieveBootloaderVersion);
        throw new CLIQAPIRemotePDGetRemotePDBootloaderVersionException(ex);
      }
    }

    public static CLIQAPI.Types.Diagnostics.CLIQAPIElementIdentityExtended IsRemotePDRemoved()
    {
      string rpdStatus;
      if (RemotePD == null)
        return null;
      // A status return of 0 yields the identity cached by the last successful probe, which is
      // null if none has succeeded; any other return yields null. The status text is not used.
      if (RemotePD.getRpdStatus(out rpdStatus) == 0)
        return _RemotePDIdentity;
      return null;
    }

    public static Task<CLIQAPI.Types.Diagnostics.CLIQAPIElementIdentityExtended> IsRemotePDRemovedAsync()
    {
      // Runs on the thread pool; exceptions from the synchronous call surface when the task is
      // awaited.
      return Task.Run((() => IsRemotePDRemoved()));
    }

    private static bool IsRemotePDConnectedInPort(int comPort, bool isRemoving = false)
    {
      // Starts true because GetRemotePDIdentity either returns a non-null identity or throws, so
      // only the catch path reports false.
      bool connected = true;
      try
      {
        // The port reaches the library only through setSerialPort here; a null RemotePD throws
        // NullReferenceException, which the catch below turns into a logged false.
        _PortNumber = new short?((short) comPort);
        RemotePD.setSerialPort(_PortNumber.Value);
        CLIQAPI.Types.Diagnostics.CLIQAPIElementIdentityExtended remotePdIdentity = GetRemotePDIdentity();
        if (remotePdIdentity != null)
        {
          _RemotePDIdentity = remotePdIdentity;
          connected = true;
        }
      }
      catch (Exception ex)
      {
        // Logged once per process, so later failed probes on other ports are silent.
        EventLogLogger.LogWarning("Cannot discover Remote PD device: " + ex.Message, LogEntryType.CannotDiscoverRemotePd);
        connected = false;
      }
      return connected;
    }

    public static CLIQAPI.Types.Diagnostics.CLIQAPIElementIdentityExtended GetRemotePDIdentityAutoDetected(int comPort)
    {
      if (IsRemotePDConnectedInPort(comPort))
        return _RemotePDIdentity;
      return null;
    }

    public static Task<CLIQAPI.Types.Diagnostics.CLIQAPIElementIdentityExtended> GetRemotePDIdentityAutoDetectedAsync(int comPort)
    {
      return Task.Run((() => GetRemotePDIdentityAutoDetected(comPort)));
    }

    public static void Wipe()
    {
      if (RemotePD == null)
        throw new CLIQAPIRemotePDWipeException(null);
      SetupRemotePDPort();
      int error = RemotePD.wipe();
      if (error != 0)
        throw new CLIQAPIRemotePDWipeException(error, null);
    }

    public static Task DownloadRemotePDFirmwareAsync(CLIQAPIFCode fCode, string firmwareFilename)
    {
      return Task.Run((Action) (() => DownloadRemotePDFirmware(fCode, firmwareFilename)));
    }

    public static void DownloadRemotePDFirmware(CLIQAPIFCode fCode, string firmwareFilename)
    {
      if (RemotePD == null)
        throw new CLIQAPIRemotePDDownloadFirmwareException(null);
      SetupRemotePDPort();
      // Two steps: the image file is registered for the FCode, then programming starts;
      // programming is not attempted if registering fails. Both calls get the same converted FCode
      // byte.
      int error = RemotePD.setFirmwareFile(CLIQAPIConversions.CLIQAPIFCodeToByte(fCode), firmwareFilename);
      if (error != 0)
        throw new CLIQAPIRemotePDDownloadFirmwareException(error, null);
      int programError = RemotePD.progRpdFirmware(CLIQAPIConversions.CLIQAPIFCodeToByte(fCode));
      if (programError != 0)
        throw new CLIQAPIRemotePDDownloadFirmwareException(programError, null);
    }

    public static Task DownloadRemotePDBootloaderAsync(CLIQAPIFCode fCode, string bootloaderFilename)
    {
      return Task.Run((Action) (() => DownloadRemotePDBootloader(fCode, bootloaderFilename)));
    }

    public static void DownloadRemotePDBootloader(CLIQAPIFCode fCode, string bootloaderFilename)
    {
      if (RemotePD == null)
        throw new CLIQAPIRemotePDDownloadBootloaderException(null);
      SetupRemotePDPort();
      // Same two-step sequence as the firmware download, using the bootloader calls.
      int error = RemotePD.setBootloaderFile(CLIQAPIConversions.CLIQAPIFCodeToByte(fCode), bootloaderFilename);
      if (error != 0)
        throw new CLIQAPIRemotePDDownloadBootloaderException(error, null);
      int programError = RemotePD.progRpdBootloader(CLIQAPIConversions.CLIQAPIFCodeToByte(fCode));
      if (programError != 0)
        throw new CLIQAPIRemotePDDownloadBootloaderException(programError, null);
    }

    public static string GetRemotePDMACAddress()
    {
      if (RemotePD == null)
        throw new CLIQAPIRemotePDGetRemotePDMACAddressException(null);
      SetupRemotePDPort();
      string uib_mac = "";
      // The library writes the MAC string through the ref argument and it is returned as given; it
      // stays empty if a successful call leaves it unset.
      int rpdMac = RemotePD.getRpdMac(ref uib_mac);
      if (rpdMac != 0)
        throw new CLIQAPIRemotePDGetRemotePDMACAddressException(rpdMac, null);
      return uib_mac;
    }

    public static string GetRemotePDSerialNumber()
    {
      if (RemotePD == null)
        throw new CLIQAPIRemotePDGetRemotePDSerialNumberException(null);
      SetupRemotePDPort();
      string hw_serial = "";
      // Returned exactly as the library writes it; nonzero codes are thrown instead.
      int rpdSerialNumber = RemotePD.getRpdSerialNumber(ref hw_serial);
      if (rpdSerialNumber != 0)
        throw new CLIQAPIRemotePDGetRemotePDSerialNumberException(rpdSerialNumber, null);
      return hw_serial;
    }

    public static Task ProgramRemotePDWithConfigFileAsync(string configFilename)
    {
      return Task.Run((Action) (() => ProgramRemotePDWithConfigFile(configFilename)));
    }

    public static void ProgramRemotePDWithConfigFile(string configFilename)
    {
      if (RemotePD == null)
        throw new CLIQAPIRemotePDProgramRemotePDWithConfigFileException(null);
      SetupRemotePDPort();
      int error = RemotePD.progRpdWithConfigFile(configFilename);
      if (error != 0)
        throw new CLIQAPIRemotePDProgramRemotePDWithConfigFileException(error, null);
    }

    private static void SetupRemotePDPort()
    {
      // Only resets the stored port to 0 before each device call; the library is not told about
      // the port here.
      _PortNumber = new short?((short) 0);
    }

    private static RPDAPIClass RpdApiClassClassFinder()
    {
      try
      {
        // Construction runs on a thread-pool thread while the caller blocks on Result; a failure
        // arrives wrapped in AggregateException, is logged once per process and makes the method
        // return null.
        return Task.Run((() => new RPDAPIClass())).Result;
      }
      catch (Exception ex)
      {
        EventLogLogger.LogError("Cannot instantiate RPDAPIClass class: " + ex.Message, LogEntryType.CannotInstantiateComLibrary);
        return null;
      }
    }
  }
}
