/*
 * Gives a client program access to a local PD over a serial port held by the static
 * ComPortManager, so the open port, its timeout and its state are shared by every instance. Most
 * reads and writes open the port with the stored port number and speed, run one BasicCommands call
 * and close the port in a finally block. The stored settings come from SetCommunicationSettings or
 * TryToAutodetectComPort, and otherwise default to port 0 at LocalPDComPortSpeed.
 * ProcessClientCommands takes raw byte commands, hands each to the local, custom or remote PD
 * processor by its first byte and length, and stops at the first unknown or failing command.
 */
using System;
using System.Collections.Generic;

using CLIQAPI.Types.Communication;
using BasicCommands;
using CLIQAPI.Types.PD;
using CLIQAPI.Types.DateAndTime;
using CLIQAPI.Exceptions;
using CLIQAPI.Exceptions.LocalPD;
using CLIQAPI.Exceptions.CommunicationPort;
using CLIQAPI.Exceptions.QueriesAndResponses;

using CLIQAPIComPortManager;
using CLIQAPILocalPDAutodetector;
using CLIQAPI.Types.Diagnostics;
using CLIQAPIClientCommandProcessor;
using CLIQAPI.Types.CommandProcessor;
using CLIQAPIConstants;

namespace ClientCLIQAPIs
{
    /// <summary>
    /// API used by client program to communication with LocalPD hardware
    /// </summary>
    public class ClientCLIQAPI
    {
        /// <summary>
        /// The speed a local PD answers at, used until other settings are set.
        /// </summary>
        public const int LocalPDComPortSpeed = 115200;

        /// <summary>
        /// Port number and speed used by every method that opens the port itself.
        /// CheckCommunication takes its own values instead and does not change these.
        /// </summary>
        int _comPort = 0;
        int _comPortSpeed = LocalPDComPortSpeed;

        private readonly ClientCLIQAPICustomCommandClientProcessor _customCommandClientProcessor;
        private readonly ClienCLIQAPIRemotePDCommandClientProcessor _remotePDCommandClientProcessor;

        private readonly BasicCommands.CLIQAPIBasicCommands _cliqapiBasicCommands;

        /// <summary>
        /// Each processor keeps the dispatcher it is given. The basic commands object is built from
        /// the public identity and used for all direct device reads and writes.
        /// </summary>
        public ClientCLIQAPI(
            IClientCLIQAPICustomCommandProcessorDispatcher customCommandDispatcher,
            IClientCLIQAPIRemotePDCommandProcessorDispatcher remotePDCommandDispatcher,
            CLIQAPI.PublicIdentity.IPublicIdentity publicIdentity)
        {
            _customCommandClientProcessor = new ClientCLIQAPICustomCommandClientProcessor(customCommandDispatcher);
            _cliqapiBasicCommands = new BasicCommands.CLIQAPIBasicCommands(publicIdentity);
            _remotePDCommandClientProcessor = new ClienCLIQAPIRemotePDCommandClientProcessor(remotePDCommandDispatcher);
        }

        /// <summary>
        /// Set hardware communication
        /// </summary>
        /// <param name="comPort"></param>
        /// <param name="comPortSpeed"></param>
        public void SetCommunicationSettings(int comPort, int comPortSpeed)
        {
            // Only stores the values; nothing is opened until a read, a write or
            // ProcessClientCommands runs.
            _comPort = comPort;
            _comPortSpeed = comPortSpeed;
        }

        /// <summary>
        /// Closes the shared port whoever opened it, including a port left open by
        /// ProcessClientCommands with closePortAfter set to false.
        /// </summary>
        public void CloseComport()
        {
            CLIQAPIComPortManager.ComPortManager.CloseCommunication();
        }


        /// <summary>
        /// Check if LocalPD is connected directly to the communication pc port
        /// </summary>
        /// <param name="comPort"></param>
        /// <param name="comPortSpeed"></param>
        /// <returns></returns>
        public bool CheckCommunication(int comPort, int comPortSpeed)
        {
            // Waits 400 ms before opening, again after opening and again after the identity read.
            // The three exceptions caught first close the port and call this method again with the
            // same arguments. It keeps retrying until a read returns an identity or null, or some
            // other exception occurs; any other exception gives false. The finally block closes
            // the port on every path, including after a nested call has already closed it.
            try
            {
                System.Threading.Thread.Sleep(400);
                CLIQAPIComPortManager.ComPortManager.OpenCommunication(comPort, comPortSpeed);

                System.Threading.Thread.Sleep(400);
                var elementIdentity = _cliqapiBasicCommands.ReadElementIdentity(CLIQAPIPDPort.PD_PORT_D_LOCALPD);

                System.Threading.Thread.Sleep(400);
                // A null identity falls through the finally block to the final return false.
                if (elementIdentity != null)
                {
                    return true;
                }
            }
            catch (CLIQAPIQueryAndResponseNumberOfAttempsReachedException)
            {
                CLIQAPIComPortManager.ComPortManager.CloseCommunication();
                return CheckCommunication(comPort, comPortSpeed);
            }
            catch (CLIQAPIComPortCannotBeClosedException)
            {
                CLIQAPIComPortManager.ComPortManager.CloseCommunication();
                return CheckCommunication(comPort, comPortSpeed);
            }
            catch (CLIQAPIQueryAndResponseReceivedWrongCommandAddressException)
            {
                CLIQAPIComPortManager.ComPortManager.CloseCommunication();
                return CheckCommunication(comPort, comPortSpeed);
            }
            catch
            {
                return false;
            }
            finally
            {
                CLIQAPIComPortManager.ComPortManager.CloseCommunication();
            }

            return false;
        }

        /// <summary>
        /// Looks for USB serial devices matching the FTDI driver criterion, and throws if the list
        /// is null or empty. Otherwise the first device found is used, and its port and speed
        /// become the stored settings.
        /// </summary>
        public CLIQAPIAutodetectedLocalPDInformation TryToAutodetectComPort()
        {
            var localPDs = CLIQAPILocalPDAutodetector.USBLocalPDDetector.GetConnectedUSBDevicesInCOMPort(CLIQAPILocalPDAutodetectionCriteria.DRIVER_NAME_FTDI);
            if(localPDs == null)
            {
                throw new CLIQAPILocalPDCannotBeAutodetectedException();
            }
            if(localPDs.Count == 0)
            {
                throw new CLIQAPILocalPDCannotBeAutodetectedException();
            }

            this.SetCommunicationSettings(localPDs[0].ComPortNumber, localPDs[0].ComPortSpeed);
            return localPDs[0];
        }

        /// <summary>
        /// Get current COM port time out - time while Client processor is waiting for bytes received form LocalPD.
        /// </summary>
        /// <returns></returns>
        public int GetComPortTimeOut()
        {
            return CLIQAPIComPortManager.ComPortManager.ReceivingTimeOut;
        }

        /// <summary>
        /// Set new COM port time out - time while Client processor is waiting for bytes received form LocalPD.
        /// </summary>
        /// <param name="timeOut"></param>
        public void SetComPortTimeOut(int timeOut)
        {
            // The timeout is set on the static manager, so the new value applies to every instance
            // and every later read.
            CLIQAPIComPortManager.ComPortManager.ReceivingTimeOut = timeOut;
        }

        /// <summary>
        /// Checks if LocalPD is connected, if not exception is thrown
        /// </summary>
        /// <exception cref="CLIQAPIComPortCannotBeClosedException">Communication Issue</exception>
        /// <exception cref="CLIQAPIQueryAndResponseReceivedWrongCommandAddressException">Communication Issue, bad settings</exception>
        public bool IsLocalPDConnected()
        {
            // Unlike the other reads here, this neither opens nor closes the port, so it runs
            // against whatever state the shared port is in when called.
            CLIQAPIElementIdentity elementIdentity = _cliqapiBasicCommands.ReadElementIdentity(CLIQAPIPDPort.PD_PORT_D_LOCALPD);            
            if(elementIdentity == null)
            {
                return false;
            }
            return true;    
        }

        /// <summary>
        /// Reads LocalPDOptions
        /// </summary>
        /// <returns></returns>
        public CLIQAPILocalPDReadOptions ReadLocalPDOptions()
        {
            // The port is opened before the try, so if opening throws, the finally block is not
            // reached and no close is attempted; the other single-command methods follow the same
            // pattern.
            CLIQAPIComPortManager.ComPortManager.OpenCommunication(_comPort, _comPortSpeed);

            try
            {
                return _cliqapiBasicCommands.ReadLocalPDOptions();
            }
            finally
            {
                CLIQAPIComPortManager.ComPortManager.CloseCommunication();
            }
        }

        /// <summary>
        /// Read LocalPD time
        /// </summary>
        /// <returns>LocalPD time</returns>
        public CLIQAPIElementExtendedDateTime ReadLocalPDTime()
        {
            CLIQAPIComPortManager.ComPortManager.OpenCommunication(_comPort, _comPortSpeed);

            try
            {
                return _cliqapiBasicCommands.ReadLocalPDTime();
            }
            finally
            {
                CLIQAPIComPortManager.ComPortManager.CloseCommunication();
            }
        }

        public void WriteLocalPDTime(DateTime dateTime)
        {
            CLIQAPIComPortManager.ComPortManager.OpenCommunication(_comPort, _comPortSpeed);

            try
            {
                _cliqapiBasicCommands.WriteLocalPDTime(dateTime);
            }
            finally
            {
                CLIQAPIComPortManager.ComPortManager.CloseCommunication();
            }
        }

        /// <summary>
        /// Read PC embedded LocalPD version
        /// </summary>
        /// <returns></returns>
        public byte ReadLocalPDVersion()
        {
            // Opens and closes the port through ReadElementVersion, then maps the firmware code to
            // 1 or 2; any other code throws.
            var elementVersion = ReadElementVersion(CLIQAPIPDPort.PD_PORT_D_LOCALPD);

            if(elementVersion.FwFCode == CLIQAPI.Types.General.CLIQAPIFCode.LOCALPD_01F)
            {
                return 1;
            }
            if (elementVersion.FwFCode == CLIQAPI.Types.General.CLIQAPIFCode.LOCALPD_02F)
            {
                return 2;
            }
            throw new CLIQAPILocalPDVersionNotValidException();
        }

        public void WriteLocalPDOptions(CLIQAPILocalPDWriteOptions pdOptions)
        {
            CLIQAPIComPortManager.ComPortManager.OpenCommunication(_comPort, _comPortSpeed);

            try
            {
                _cliqapiBasicCommands.WriteLocalPDOptions(pdOptions);
            }
            finally
            {
                CLIQAPIComPortManager.ComPortManager.CloseCommunication();
            }
        }

        public List<int> GetComPortList()
        {
            return CLIQAPIComPortManager.ComPortManager.GetComPortList();
        }

        public List<int> GetComPortSpeedList()
        {
            return CLIQAPIComPortManager.ComPortManager.GetComPortSpeedList();
        }

        public CLIQAPIElementIdentityExtended ReadElementIdentity(CLIQAPIPDPort pdPort)
        {
            try
            {
                // Waits 400 ms after opening and another 400 ms after closing, both inside this
                // call, so every identity read spends at least 800 ms sleeping.
                CLIQAPIComPortManager.ComPortManager.OpenCommunication(_comPort, _comPortSpeed);

                System.Threading.Thread.Sleep(400);

                try
                {
                    return _cliqapiBasicCommands.ReadElementIdentityExtended(pdPort);
                }
                finally
                {
                    CLIQAPIComPortManager.ComPortManager.CloseCommunication();

                    System.Threading.Thread.Sleep(400);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }


        }

        public CLIQAPIElementVersion ReadElementVersion(CLIQAPIPDPort pdPort)
        {
            CLIQAPIComPortManager.ComPortManager.OpenCommunication(_comPort, _comPortSpeed);

            try
            {
                return _cliqapiBasicCommands.ReadElementVersion(pdPort);
            }
            finally
            {
                CLIQAPIComPortManager.ComPortManager.CloseCommunication();
            }
        }

        public CLIQAPIActiveApplicationType ReadElementActiveApplication(CLIQAPIPDPort pdPort)
        {
            CLIQAPIComPortManager.ComPortManager.OpenCommunication(_comPort, _comPortSpeed);

            try
            {
                return _cliqapiBasicCommands.ReadElementActiveApplication(pdPort);
            }
            finally
            {
                CLIQAPIComPortManager.ComPortManager.CloseCommunication();
            }
        }

        /// <summary>
        /// Opens the port once for the whole batch and returns one result per input command, in
        /// order. A command matching none of the three checks, or one whose result code is
        /// non-zero, ends the loop. A failing command keeps its own result, and every command after
        /// it gets (null, -1, false). Example: five commands where the third returns code 3 give
        /// three real results and two padding entries.
        /// </summary>
        public List<CLIQAPIClientCommandProcessedResult> ProcessClientCommands(List<byte[]> commandsToProcess, bool closePortAfter = true)
        {
            CLIQAPIComPortManager.ComPortManager.OpenCommunication(_comPort, _comPortSpeed);

            try
            {
                var result = new List<CLIQAPIClientCommandProcessedResult>();

                CLIQAPIClientCommandProcessedResult commandResult = null;                

                foreach (var comm in commandsToProcess)
                {
                    commandResult = null;
                    // The checks run in this order, so a command goes to the first processor whose
                    // check it passes.
                    if (IsLocalPDCommand(comm))
                    {
                        commandResult = CLIQAPIClientCommandProcessor.ClientCommandProcessor.ProcessClientCommand(comm);
                        result.Add(commandResult);
                    }
                    else if (_customCommandClientProcessor.IsCustomCommand(comm))
                    {
                        commandResult =  _customCommandClientProcessor.ProcessClientCustomCommand(comm);
                        result.Add(commandResult);
                    }
                    else if (_remotePDCommandClientProcessor.IsRemotePDCommand(comm))
                    {
                        commandResult = _remotePDCommandClientProcessor.ProcessClientRemotePDCommand(comm);
                        result.Add(commandResult);
                    }

                    // Null here means the command matched no processor and nothing was added for
                    // it, so it is counted among the padded entries below.
                    if(commandResult == null)
                    {
                        break;
                    }

                    if (commandResult.Result != 0)
                    {
                        break;
                    }
                }

                // Each loop pass adds at most one result, so this is never negative and the
                // padding makes the output exactly as long as the input.
                var commandLeft = commandsToProcess.Count - result.Count;

                for (int i = 1; i <= commandLeft; i++)
                {
                    var commandUnknownCommand = new CLIQAPIClientCommandProcessedResult(null, -1, false);
                    result.Add(commandUnknownCommand);
                }                 

                return result;
            }
            finally
            {
                // With closePortAfter false the port stays open after the batch, for later calls
                // or an explicit CloseComport.
                if(closePortAfter == true)
                    CLIQAPIComPortManager.ComPortManager.CloseCommunication();
            }
        }

        /// <summary>
        /// Accepts a non-null command of at least 6 bytes whose first byte is the local query key;
        /// no checksum is checked here.
        /// </summary>
        private static bool IsLocalPDCommand(byte[] command)
        {
            if (command == null)
            {
                return false;
            }

            if (command.Length == 0)
            {
                return false;
            }

            if (command.Length < 6)
            {
                return false;
            }

            if(command[0] != CLIQAPICommunicationConstants.KCommunications_QueryCommandKey) //byte[0] = 130
            {
                return false;
            }

            return true;
        }
    }
}
