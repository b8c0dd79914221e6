/*
 * Drives a magnetic card reader over a serial port. The port must be opened first, because the
 * read, reset and retry calls use it without a null check. A track-1 read installs a fresh
 * analyzer, subscribes to incoming data and writes a command, and each batch of received bytes is
 * passed to that analyzer. The last requested operation is remembered so that Retry can repeat a
 * read after a reset.
 */
using System;
using System.IO.Ports;

using Interfaces.ClassFactory;
using Interfaces.Managers;
using Interfaces.MagneticCards;
using Interfaces.Services;

using Types.MagneticCard;

using CustomExceptions.MagneticCard;

namespace MagneticCardServices.MagneticCardService
{
    public class MagneticCardService : IMagneticCardService
    {
        #region Private Members

        private IClassFactory _ClassFactory;
        private SerialPort _SerialPort;
        private IMessageManager _MessageManager;
        private IMagneticCardDataAnalyzer _DataAnalyzer;
        /// <summary>
        /// Last requested hardware operation, which is what Retry checks.
        /// </summary>
        private MagneticCardHwOperation _Operation;

        #endregion

        #region Constructor

        public MagneticCardService(IClassFactory classFactory)
        {
            _ClassFactory = classFactory;
        }

        #endregion

        #region Private Properties

        private IClassFactory ClassFactory
        {
            get { return _ClassFactory; }
        }

        private SerialPort SerialPort
        {
            get { return _SerialPort; }
        }

        private IMessageManager MessageManager
        {
            get
            {
                if (_MessageManager == null)
                {
                    _MessageManager = ClassFactory.Managers.MessageManager();
                }

                return _MessageManager;
            }
        }

        private IMagneticCardDataAnalyzer DataAnalyzer
        {
            get { return _DataAnalyzer; }
        }

        private MagneticCardHwOperation Operation
        {
            get { return _Operation; }
            set { _Operation = value; }
        }

        #endregion

        #region IMagneticCardService

        public void OpenMagneticCardReaderPort(int comPort, int baudRate)
        {
            try
            {
                // The port name is built from the number, so comPort 3 gives "COM3".
                _SerialPort = new SerialPort("COM" + comPort.ToString(), baudRate);
                _SerialPort.Open();
            }
            catch (Exception ex)
            {
                // A failure while either constructing or opening the port is wrapped together with
                // the port and baud rate.
                throw new OpenMagneticCardReaderSerialPortException(comPort, baudRate, ex);
            }
        }

        public void CloseMagneticCardReaderPort()
        {
            // Returns quietly when the port was never opened or is already closed, so this may be
            // called repeatedly.
            if (SerialPort == null)
            {
                return;
            }

            if (!SerialPort.IsOpen)
            {
                return;
            }

            SerialPort.Close();
        }

        public void ReadTrack1()
        {
            Operation = MagneticCardHwOperation.ReadTrack1;

            // The analyzer is replaced before the handler is hooked and the command sent, so the
            // reply goes to the analyzer for this read.
            GenerateReadDataAnalyzer();

            // Removing before adding leaves exactly one subscription, even when ReadTrack1 runs
            // again through Retry.
            SerialPort.DataReceived -= new SerialDataReceivedEventHandler(OnDataReceived);
            SerialPort.DataReceived += new SerialDataReceivedEventHandler(OnDataReceived);

            byte[] data = new byte[] { 0x1b, 0x42, 0x4D };

            SerialPort.Write(data, 0, data.Length);
        }

        public void Reset()
        {
            Operation = MagneticCardHwOperation.Reset;

            // Drops unread input so that bytes from before the reset are not analyzed later.
            SerialPort.DiscardInBuffer();

            byte[] data = new byte[] { 0x1b, 0x30 };

            SerialPort.Write(data, 0, data.Length);
        }

        public void Retry()
        {
            // Only a pending track-1 read is retried; Reset sets Operation to Reset, and
            // ReadTrack1 then sets it back.
            if (Operation == MagneticCardHwOperation.ReadTrack1)
            {
                Reset();
                ReadTrack1();
            }
        }

        #endregion

        #region Data Receive Event

        private void OnDataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                // Reads up to 1000 available bytes; the analyzer gets the whole buffer, but only
                // the first readCount bytes are filled. Any exception is discarded inside the
                // event handler.
                byte[] barr = new byte[1000];

                int readCount = SerialPort.Read(barr, 0, barr.Length);

                DataAnalyzer.AnalyzeData(readCount, barr);
            }
            catch
            {

            }
        }

        #endregion


        #region Data Analyzers Generation

        private void GenerateReadDataAnalyzer()
        {
            _DataAnalyzer = ClassFactory.General.Misc.GenerateMagneticCardDataAnalyzer();
            DataAnalyzer.OperationType = MagneticCardDataAnalyzerOperation.Read;
        }

        #endregion
    }
}
