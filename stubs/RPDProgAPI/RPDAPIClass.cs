// Stand-in for the remote programming device library RPDProgAPI (a COM server shipped with the
// device, served by no registry). No device is attached here: every call answers with the
// "no device" error code and leaves its out/ref values as they were, so the callers take their
// error paths.
namespace RPDProgAPI
{
    public class RPDAPIClass
    {
        /// <summary>
        /// Nonzero return code of every call: no remote PD answers on the port.
        /// </summary>
        public const int NoDevice = -1;

        public int setSerialPort(short portNumber) => NoDevice;
        public int getRpdPid(ref short companyCode, ref string cymenex, ref short fcode, ref int group, ref int uid) => NoDevice;
        public int getRpdVersion(ref short hw1, ref short hw2, ref short hw3, ref short fw1, ref short fw2, ref short fw3) => NoDevice;
        public int getRpdBootloaderVersion(ref short major, ref short minor, ref short build) => NoDevice;
        public int getRpdStatus(out string status)
        {
            status = null;
            return NoDevice;
        }
        public int getRpdMac(ref string mac) => NoDevice;
        public int getRpdSerialNumber(ref string serialNumber) => NoDevice;
        public int wipe() => NoDevice;
        public int setFirmwareFile(byte fCode, string fileName) => NoDevice;
        public int progRpdFirmware(byte fCode) => NoDevice;
        public int setBootloaderFile(byte fCode, string fileName) => NoDevice;
        public int progRpdBootloader(byte fCode) => NoDevice;
        public int progRpdWithConfigFile(string fileName) => NoDevice;
    }
}
