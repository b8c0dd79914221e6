using CLIQAPI.Exceptions;
using CLIQAPI.Exceptions.CommunicationPort;
using CLIQAPI.Exceptions.Others;
using CLIQAPI.Utils.ACKs;
using CLIQAPI.Utils.QueryAndResponse;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;
using CLIQAPIConstants;

namespace CLIQAPIComPortManager
{
    public static class ComPortManager
    {
        private static SerialPort _SerialPort;

        private static int _TimeoutStart;
        private static byte[] _ReadBuffer;
        private static int _ReadBufferPosition;
        private static int _ReceivingTimeOut;

        private static SerialPort SerialPort
        {
            get
            {
                return _SerialPort;
            }
            set
            {
                _SerialPort = value;
            }
        }
        private static byte[] ReadBuffer
        {
            get
            {
                return _ReadBuffer;
            }
        }
        private static int ReadBufferPosition
        {
            get
            {
                return _ReadBufferPosition;
            }
            set
            {
                _ReadBufferPosition = value;
            }
        }

        static ComPortManager()
        {
            // int.MinValue as the start makes the first IsResponseTimeout call, before any
            // ClearResponseTimeout, see a very large difference and report a timeout.
            _TimeoutStart = int.MinValue;
            _ReadBuffer = new byte[2000];
            _ReadBufferPosition = 0;
            _ReceivingTimeOut = 2000;

            // Serial port object creation
            SerialPort = new SerialPort();

            // Read timeout
            SerialPort.ReadTimeout = _ReceivingTimeOut;
        }

        public static bool IsCommunicationOpened()
        {
            try
            {
                return SerialPort.IsOpen;
            }
            catch (Exception e)
            {
                if (SerialPort != null)
                {
                    SerialPort.Dispose();
                }

                throw new CLIQAPIUnknownException(e);
            }
        }
        public static void OpenCommunication(int comPort, int comPortSpeed)
        {
            // An already open port returns at once, even when it is on a different port or speed
            // than the one requested.
            if (SerialPort.IsOpen)
            {
                return;
            }

            // Try to connect
            // - the execution of the current thread must be suspended only during 250 milliseconds to give
            //   enough time to the operating system kernel to inform media drivers that the port has been open 
            try
            {
                // It is more rigorous to close the port before opening it
                try
                {
                    SerialPort.Close();
                    SerialPort.Dispose();
                }
                catch { }

                // Create new serial port object
                SerialPort = new SerialPort("COM" + comPort.ToString(), comPortSpeed);
                SerialPort.ReadTimeout = _ReceivingTimeOut;

                // Open the serial port
                SerialPort.Open();

                // Insert delay to give the time to the operating system to manage the port
                Thread.Sleep(250);
            }
            catch (UnauthorizedAccessException paramException)
            {
                // Close communication
                if (SerialPort != null)
                {
                    SerialPort.Close();
                    Thread.Sleep(250);
                    SerialPort.Dispose();

                    // Reinitialise serial port with previous setting values
                    int prevSpeed = _SerialPort.BaudRate;
                    // The replacement is created unopened with the failed port's name and speed,
                    // so later calls still have a usable object.
                    SerialPort = new SerialPort(_SerialPort.PortName, prevSpeed);
                }

                throw new CLIQAPIComPortNotAuthorizedOrAlreadyOpenedException(paramException);
            }
            catch (ArgumentOutOfRangeException paramException)
            {
                // No cleanup is done for a bad speed. ArgumentOutOfRangeException must be caught
                // before ArgumentException, because it derives from it.
                throw new CLIQAPIComPortSettingsNotValidException(paramException);
            }
            catch (ArgumentException paramException)
            {
                if (SerialPort != null)
                {
                    // Close communication
                    SerialPort.Close();

                    // The sleep is done to give time to the system kernel to manage the com port
                    // This delay must be larger than 250 ms
                    Thread.Sleep(250);

                    SerialPort.Dispose();
                }

                throw new CLIQAPIComPortNotValidException(paramException);
            }
            catch (System.IO.IOException paramException)
            {
                // Close communication
                if (SerialPort != null)
                {
                    SerialPort.Close();
                    Thread.Sleep(250);
                    SerialPort.Dispose();

                    // Reinitialise serial port with previous setting values
                    int prevSpeed = _SerialPort.BaudRate;
                    SerialPort = new SerialPort(_SerialPort.PortName, prevSpeed);
                }

                throw new CLIQAPIComPortNotValidException(paramException);
            }
            catch (InvalidOperationException paramException)
            {
                // Close communication
                if (SerialPort != null)
                {
                    SerialPort.Close();
                    Thread.Sleep(250);
                    SerialPort.Dispose();

                    // Reinitialise serial port with previous setting values
                    int prevSpeed = _SerialPort.BaudRate;
                    SerialPort = new SerialPort(_SerialPort.PortName, prevSpeed);
                }

                throw new CLIQAPIComPortNotAuthorizedOrAlreadyOpenedException(paramException);
            }
            catch (Exception paramException)
            {
                // Close communication
                if (SerialPort != null)
                {
                    SerialPort.Close();
                    Thread.Sleep(250);
                    SerialPort.Dispose();

                    // Reinitialise serial port with previous setting values
                    int prevSpeed = _SerialPort.BaudRate;
                    SerialPort = new SerialPort(_SerialPort.PortName, prevSpeed);
                }

                throw new CLIQAPIUnknownException(paramException);
            }
        }
        public static void CloseCommunication()
        {
            const int MAX_ATTEMPTS = 3;

            // It is necessary to make some attempts as the isn't able to close the port all times in the first attemps
            for (int attempt = 1; attempt <= MAX_ATTEMPTS; attempt++)
            {
                try
                {
                    SerialPort.Close();

                    // The sleep is done to give time to the system kernel to manage the com port
                    // This delay must be larger than 250 ms
                    Thread.Sleep(250);

                    SerialPort.Dispose();

                    // Reinitialise serial port with previous setting values
                    int prevSpeed = _SerialPort.BaudRate;
                    SerialPort = new SerialPort(_SerialPort.PortName, prevSpeed);

                    // If the code arrives at this point the port has been successfully closed
                    continue;
                }
                catch (Exception paramException)
                {
                    if (attempt < MAX_ATTEMPTS)
                    {
                        attempt++;
                        continue;
                    }
                    else
                    {
                        if (SerialPort != null)
                        {
                            SerialPort.Close();

                            // The sleep is done to give time to the system kernel to manage the com port
                            // This delay must be larger than 250 ms
                            Thread.Sleep(250);

                            SerialPort.Dispose();

                            // Reinitialise serial port with previous setting values
                            int prevSpeed = _SerialPort.BaudRate;
                            SerialPort = new SerialPort(_SerialPort.PortName, prevSpeed);
                        }

                        if (paramException is System.IO.IOException)
                        {
                            // Close port
                            if (SerialPort != null)
                            {
                                SerialPort.Close();

                                // The sleep is done to give time to the system kernel to manage the com port
                                // This delay must be larger than 250 ms
                                Thread.Sleep(400);

                                SerialPort.Dispose();

                                // Reinitialise serial port with previous setting values
                                int prevSpeed = _SerialPort.BaudRate;
                                SerialPort = new SerialPort(_SerialPort.PortName, prevSpeed);
                            }

                            throw new CLIQAPIComPortCannotBeClosedException(paramException);
                        }
                        else if (paramException != null)
                        {
                            if (SerialPort != null)
                            {
                                SerialPort.Close();

                                // The sleep is done to give time to the system kernel to manage the com port
                                // This delay must be larger than 250 ms
                                Thread.Sleep(250);

                                SerialPort.Dispose();

                                // Reinitialise serial port with previous setting values
                                int prevSpeed = _SerialPort.BaudRate;
                                SerialPort = new SerialPort(_SerialPort.PortName, prevSpeed);
                            }
                            throw new CLIQAPIUnknownException(paramException);
                        }
                        else
                        {
                            continue;
                        }
                    }
                }
            }
        }

        public static bool CheckCommunication(int comPort, int comPortSpeed)
        {
            // The open port's name and speed are saved so the port can be restored after the test
            // connection.
            bool prevCommunicationOpened = false;
            string prevcomPortName = "";
            int prevComPortSpeed = 0;

            if (IsCommunicationOpened())
            {
                prevCommunicationOpened = true;
                prevcomPortName = SerialPort.PortName;
                prevComPortSpeed = SerialPort.BaudRate;
            }

            try
            {
                if (prevCommunicationOpened)
                {
                    SerialPort.Close();
                    Thread.Sleep(250);
                }

                OpenCommunication(comPort, comPortSpeed);
                CloseCommunication();

                return true;
            }
            catch
            {
                if (SerialPort != null)
                {
                    SerialPort.Dispose();
                }

                return false;
            }
            finally
            {
                if (IsCommunicationOpened())
                {
                    CloseCommunication();
                }
                
                // The restore reopens the saved port in the finally. If that open throws, the
                // exception replaces the true or false result.
                if (prevCommunicationOpened)
                {
                    SerialPort.PortName = prevcomPortName;
                    SerialPort.BaudRate = prevComPortSpeed;
                    SerialPort.ReadTimeout = _ReceivingTimeOut;
                    Thread.Sleep(250);
                    SerialPort.Open();
                    Thread.Sleep(250);
                }
            }
        }

        public static List<int> GetComPortList()
        {
            var listComPort = new List<int>();

            // COM1 to COM256 are listed without checking whether they exist on this machine.
            for (int i = 1; i <= 256; i++)
            {
                listComPort.Add(i);
            }

            return listComPort;
        }
        public static List<int> GetComPortSpeedList()
        {
            return new List<int>(new int[] { 9600, 19200, 38400, 57600, 115200 });
        }

        /// <summary>
        /// The setter also applies the value to the port's ReadTimeout. A replacement SerialPort
        /// object is given this value when it is opened.
        /// </summary>
        public static int ReceivingTimeOut
        {
            get
            {
                return _ReceivingTimeOut;
            }
            set
            {
                _ReceivingTimeOut = value;
                _SerialPort.ReadTimeout = value;
            }
        }

        public static int SendAndReceiveCommand(CLIQAPIQueryCommand query, ref CLIQAPIResponseCommand response)
        {
            int result = 0;

            // Number of sending/receiving attemps:
            // - yellow commands should be send one single time
            // - green commands could be send more than one time (in case of problems of communication) 
            int numberOfSendingAttemps = CLIQAPICommandUtils.GetInitialNumberOfSendingAttemps(query.CMD);

            int i;
            for (i = 0; i < numberOfSendingAttemps; i++)
            {
                result = SendCommand(query);

                if (result == 0)
                {
                    do
                    {
                        result = ReadResponse(query, ref response);

                        if (result == 0)
                        {
                            return result;
                        }
                        else if (IsResultAllowedForAResponse(result) == false)
                        {
                            return result;
                        }
                        
                    } while (result == CLIQAPIACKUtils.ACKToErrorCode((byte)CLIQAPIACKUtils.ACKCodes.WAIT));
                }
            }

            // The loop leaves normally only after every attempt has been used, so this branch
            // always returns 202. An allowed error such as 203 is therefore reported as 202 and
            // never as itself.
            if (i >= numberOfSendingAttemps)
            {
                return 202;
            }

            return result;
        }

        private static int SendCommand(CLIQAPIQueryCommand query)
        {
            try
            {
                ClearSerialPortBuffers();

                // Buffer parameters
                byte[] buffer = new byte[6 + query.DTA.Length];
                buffer[0] = query.KEY;
                buffer[1] = query.ADR;
                buffer[2] = query.SRC;
                buffer[3] = query.CMD;
                buffer[4] = query.SLN;
                Array.Copy(query.DTA, 0, buffer, 5, query.SLN);
                buffer[buffer.Length - 1] = query.CKS;

                // Write buffer to the COM port
                SerialPort.Write(buffer, 0, buffer.Length);

                return 0;
            }
            catch (InvalidOperationException)
            {
                if (SerialPort != null)
                {
                    SerialPort.Dispose();
                }

                return 155;
            }
            catch (ArgumentException)
            {
                if (SerialPort != null)
                {
                    SerialPort.Dispose();
                }

                return 201;
            }
            catch (TimeoutException)
            {
                if (SerialPort != null)
                {
                    SerialPort.Dispose();
                }

                return 156;
            }
            catch (System.IO.IOException)
            {
                // Close communication
                if (SerialPort != null)
                {
                    SerialPort.Close();
                    Thread.Sleep(250);
                    SerialPort.Dispose();

                    // Reinitialise serial port with previous setting values
                    int prevSpeed = _SerialPort.BaudRate;
                    SerialPort = new SerialPort(_SerialPort.PortName, prevSpeed);
                }

                return 155;
            }
            catch (Exception)
            {
                if (SerialPort != null)
                {
                    SerialPort.Dispose();
                }

                return 1;
            }
        }
        private static int ReadResponse(CLIQAPIQueryCommand query, ref CLIQAPIResponseCommand response)
        {
            int result = 0;
            long totalResponseBytesRead = 0;
            long totalResponseBytesToRead = 5;     // Fix part length

            // - The received command itself, along with the associated data (if any) is 
            //   always preceded by the following pattern: 08hAAh
            // - This byte pattern is followed by the response to the host command itself
            ClearResponseTimeout();
            ResetReadBufferPosition();
            do
            {
                // If timeout is over exit from READING_LOOP: Response command is not considered FORMING and ERROR is return
                if (IsResponseTimeout() == true)
                {
                    return 204;
                }

                long bytesToRead;
                long bytesRead = 0;

                bytesToRead = totalResponseBytesToRead - totalResponseBytesRead;

                result = ReadComPort(bytesToRead, ref bytesRead);

                if (result != 0)
                {
                    WaitForComPortSilence();
                    return result;
                }

                totalResponseBytesRead += bytesRead;

                // If the number of bytes read is higher that 0 clear the timeout
                if (bytesRead > 0)
                {
                    ClearResponseTimeout();
                }

            } while (totalResponseBytesToRead != totalResponseBytesRead);

            // Reset read buffer position to continue reading from the beginning
            ResetReadBufferPosition();

            // Process fix part of response
            result = ProcessFixPartOfResponse(ref response);

            if (result != 0)
            {
                return result;
            }

            // Variable part of response
            bool probablySlaveIsBusy = false;
            // When ACK is not LAST_CMD_WAS_FINISHED, the data and checksum are still read in full
            // so the link stays in frame. The ACK is turned into a code only after the frame
            // validates, so a corrupt frame reports 203, 207 or 208 instead.
            if (response.ACK != (byte)CLIQAPIACKUtils.ACKCodes.LAST_CMD_WAS_FINISHED)
            {
                // Comments of CRC calculation:

                // Having received the correct first byte of the response we continue reading bytes from the
                // receiving buffer in an atempt to form a complete answer.

                // The CRC calculation needs to be off if ACK is not 17.

                // When ACK is not 17 the length of the data block is not read in and the CKS is in the 8th
                // byte rather than the 9th. If we attempt CRC checking a block that ends in the 8th byte
                // then anything we read after that is treated as 9th byte. If this is wrong then the CRC
                // calculation fails. DC4 command is very prone to this error as it only takes one bit error
                // to cause CRC to fail. CRC check for all other queries is not sensitive to bit errors
                // when we are expecting a DC4 response.

                // If ACK is not 17 then we know something has gone wrong already. Turning off CRC checking
                // at this point in that case is perfectly OK. Remember that data communications is
                // OK as we did verify the checksum before coming here.

                result = CLIQAPIACKUtils.ACKToErrorCode((byte)CLIQAPIACKUtils.ACKCodes.WAIT);
                probablySlaveIsBusy = true;
            }

            totalResponseBytesRead = 0;
            totalResponseBytesToRead = response.SLN + 1;    // Number of data + 1 for the checksum

            // If timeout is over exit from READING_LOOP: Response command is not considered finished and forming and ERROR is return
            ClearResponseTimeout();
            ResetReadBufferPosition();
            do
            {
                // If timeout is over exit from READING_LOOP: Response command is not considered FORMING and ERROR is return
                if (IsResponseTimeout() == true)
                {
                    return 204;
                }

                long bytesToRead;
                long bytesRead = 0;

                bytesToRead = totalResponseBytesToRead - totalResponseBytesRead;

                result = ReadComPort(bytesToRead, ref bytesRead);

                if (result != 0)
                {
                    WaitForComPortSilence();
                    return result;
                }

                totalResponseBytesRead += bytesRead;

                // If the number of bytes read is higher that 0 clear the timeout
                if (bytesRead > 0)
                {
                    ClearResponseTimeout();
                }

            } while (totalResponseBytesRead != totalResponseBytesToRead);

            result = ProcessVariablePartOfResponse(query, ref response);

            if (result != 0)
            {
                return result;
            }

            // Process slave is busy cases when not possible before because was necessary to read all response 
            if (probablySlaveIsBusy == true)
            {
                result = CLIQAPIACKUtils.ACKToErrorCode(response.ACK);
            }

            return result;
        }

        //Read com port and trun off timeout - some bytes read
        private static int ReadComPort(long bytesToRead, ref long bytesRead)
        {
            // Each call fills ReadBuffer from index 0, so after a call the buffer holds only the
            // bytes of that call. The parsers depend on each stage being read in one call, which
            // the loop guarantees by returning only when exactly bytesToRead bytes are stored.
            ResetReadBufferPosition();
            bytesRead = 0;

            try
            {
                while (true)
                {
                    // If the serial port is not opened re-open it
                    if (SerialPort.IsOpen == false)
                    {
                        SerialPort.Close();
                        SerialPort.Dispose();

                        Thread.Sleep(250);

                        // Reinitialise serial port with previous setting values
                        int prevSpeed = _SerialPort.BaudRate;
                        SerialPort = new SerialPort(_SerialPort.PortName, prevSpeed);
                        SerialPort.ReadTimeout = _ReceivingTimeOut;

                        SerialPort.Open();
                        Thread.Sleep(250);
                    }

                    // Wait and receive the first value from reading buffer
                    int readData = SerialPort.ReadByte();

                    // If the value received is different from -1 (means that the reading buffer is empty)
                    // the values is added in the response buffer to process it
                    if (readData != -1)
                    {
                        ReadBuffer[ReadBufferPosition] = (byte)readData;
                        ReadBufferPosition++;
                        bytesRead += 1;

                        if (bytesRead == bytesToRead)
                        {
                            break;
                        }
                    }
                }

                ResetReadBufferPosition();
                return 0;
            }
            catch (InvalidOperationException)
            {
                if (SerialPort != null)
                {
                    SerialPort.Close();
                    Thread.Sleep(250);
                    SerialPort.Dispose();

                    // Reinitialise serial port with previous setting values
                    int prevSpeed = _SerialPort.BaudRate;
                    SerialPort = new SerialPort(_SerialPort.PortName, prevSpeed);
                }

                return 155;
            }
            catch (TimeoutException)
            {
                if (SerialPort != null)
                {
                    SerialPort.Close();
                    Thread.Sleep(250);
                    SerialPort.Dispose();

                    // Reinitialise serial port with previous setting values
                    int prevSpeed = _SerialPort.BaudRate;
                    SerialPort = new SerialPort(_SerialPort.PortName, prevSpeed);
                }

                // This path throws rather than returning a code, so SendAndReceiveCommand's retry
                // loop never sees a read timeout; the exception goes straight to the caller.
                throw new CLIQAPIComPortSendTimeOutException((Exception)null);
            }
            catch (System.IO.IOException)
            {
                if (SerialPort != null)
                {
                    SerialPort.Close();
                    Thread.Sleep(250);
                    SerialPort.Dispose();

                    // Reinitialise serial port with previous setting values
                    int prevSpeed = _SerialPort.BaudRate;
                    SerialPort = new SerialPort(_SerialPort.PortName, prevSpeed);
                }

                return 154;
            }
        }
        private static int ProcessFixPartOfResponse(ref CLIQAPIResponseCommand response)
        {
            response.KEY = ReadBuffer[0];
            response.ADR = ReadBuffer[1];
            response.SRC = ReadBuffer[2];
            response.ACK = ReadBuffer[3];
            response.SLN = ReadBuffer[4];

            if (response.KEY != CLIQAPICommunicationConstants.KCommunications_ResponseCommandKey)
            {
                // Just read in case any extra bytes came through
                WaitForComPortSilence();

                return 205;
            }

            // 66 (0x42) is the maximum valid response length.
            // Absolute worst case command is D6 response:
            // SLN is 4 + 2 * 27 = 58 + 4 = 62
            // KEY ADR SRC ACK SLN are 5 bytes preceding the data
            // Checksum (last byte) is not counted in SLN so it takes it to 66 (0x42) bytes
            // Rule out longer data block to limit required range of response length checking.
            if (response.SLN > 66)
            {
                // Just read in case any extra bytes came through
                WaitForComPortSilence();

                return 206;
            }

            return 0;
        }
        private static int ProcessVariablePartOfResponse(CLIQAPIQueryCommand query, ref CLIQAPIResponseCommand response)
        {
            response.DTA = new byte[response.SLN];
            Array.Copy(ReadBuffer, 0, response.DTA, 0, response.SLN);
            // At this point ReadBuffer holds the second-stage bytes from index 0: SLN data bytes
            // followed by the checksum at index SLN.
            response.CKS = ReadBuffer[(int)response.SLN];

            // The command checksum is placed in last byte. Unsigned sum of all bytes bar carry is 100h.
            if (!CheckResponseCKS(response))
            {
                return 203;
            }

            // The address ADR of the command that was sent by the HOST is located here !!!
            if (query.ADR != response.ADR)
            {
                return 208;
            }

            // Source byte SRC of the command that was sent by the HOST is located here !!!
            // It is necessary to check the 5 first bits in both cases, query and response
            // because response could be something like 0xD9  11111001 (bit 4 to 7 blanked 
            // but bit 3 with value 1 as in the query) 
            if (!CheckResponseSRC(query, response))
            {
                return 207;
            }

            return 0;
        }

        public static bool CheckResponseCKS(CLIQAPIResponseCommand response)
        {
            // The checksum byte is included in the sum, so a valid frame totals a multiple of 256.
            // Example: header bytes summing to 0x1F0 need CKS 0x10, since 0x1F0 + 0x10 = 0x200.
            int calculatedCKS = response.KEY + response.ADR + response.SRC + response.ACK + response.SLN + response.CKS;

            // If length is greater than 0 sum of each data
            if (response.SLN > 0)
            {
                // DTA must hold at least SLN bytes; ProcessVariablePartOfResponse allocates it at
                // exactly SLN before this call.
                for (int i = 0; i < response.SLN; i++)
                {
                    calculatedCKS += response.DTA[i];
                }
            }

            return (calculatedCKS % 256 == 0) ? true : false;
        }
        private static bool CheckResponseSRC(CLIQAPIQueryCommand query, CLIQAPIResponseCommand response)
        {
            // Only the low five bits of SRC are compared. Example: a query with SRC 0x19 and a
            // response with 0xD9 both give 0x19 and match.
            int querySource = query.SRC & 0x1F;
            int responseSource = response.SRC & 0x1F;

            if (querySource != responseSource)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Drains the line after a bad frame: it reads single bytes until 100 ms pass with nothing
        /// received, so the next command does not see leftover bytes as the start of its response.
        /// A read error ends the drain at once.
        /// </summary>
        private static int WaitForComPortSilence()
        {
            // Loop reading only 1 character from com until no characters are red during 100 miliseconds
            do
            {
                long bytesRead = 0;

                if (!SerialPort.IsOpen || SerialPort.BytesToRead == 0)
                {
                    Thread.Sleep(10);
                    continue;
                }

                // We are expecting to get the full amount of data before the loop breaks at timeout, so no
                // need for outer check on the return value.
                if (ReadComPort(1, ref bytesRead) != 0)
                {
                    return 0;
                }

                // Reset timeout when bytes are read
                if (bytesRead > 0)
                {
                    ClearResponseTimeout();
                }   
            } while (!IsResponseTimeout(100));       // End condition: 100 msec of timeout

            return 0;
        }

        // TimeOut Masnagement
        private static void ClearResponseTimeout()
        {
            _TimeoutStart = Environment.TickCount;
        }

        /// <summary>
        /// WAIT, checksum error (203), response timeout (204) and the listed device codes let
        /// SendAndReceiveCommand continue. Any other nonzero code is returned to the caller at
        /// once.
        /// </summary>
        private static bool IsResultAllowedForAResponse(int result)
        {
            // For all responses this codes are allowed
            if (result == CLIQAPIACKUtils.ACKToErrorCode((byte)CLIQAPIACKUtils.ACKCodes.WAIT))
            {
                return true;
            }

            // Specific codes for yellow options
            else if (result == 203 ||
                     result == 204)
            {
                return true;
            }

            // Specific codes for green commands
            else if ((result == 10130) ||
                     (result == 10131) ||
                     (result == 10132) ||
                     (result == 10134) ||
                     (result == 10136) ||
                     (result == 10137) ||
                     (result == 10139) ||
                     (result >= 10152 && result <= 10155))
            {
                return true;
            }

            // It means that response isn't allowed for a response
            return false;
        }

        private static void ClearSerialPortBuffers()
        {
            try
            {
                // If the open throws, the finally still runs the discards, and they throw on a
                // closed port. That exception reaches SendCommand's handlers.
                if (SerialPort.IsOpen == false)
                {
                    SerialPort.Open();
                }
            }
            finally
            {
                SerialPort.DiscardInBuffer();
                SerialPort.DiscardOutBuffer();
            }
        }
        private static void ResetReadBufferPosition()
        {
            _ReadBufferPosition = 0;
        }
        private static bool IsResponseTimeout()
        {
            // Delegate to another timout function but using the default timeout
            return IsResponseTimeout(ReceivingTimeOut);
        }
        /// <summary>
        /// Worked example of the wrap branch: with _TimeoutStart = int.MaxValue - 10 and TickCount
        /// now int.MinValue + 5 after the wrap, the difference is 10 + int.MinValue + 5, which is
        /// negative, so a wrapped interval always reads as "not timed out" until TickCount passes
        /// _TimeoutStart again.
        /// </summary>
        private static bool IsResponseTimeout(int specificTimeout)
        {
            // 49 Days computer overlaptring:
            int timeDifference = 0;

            // Get tick count before checking
            int currentTimeOut = Environment.TickCount;

            // If currentTimerOut is less that _TimeoutStart a 49 days overlap
            // has happened
            if (currentTimeOut >= _TimeoutStart)
            {
                timeDifference = currentTimeOut - _TimeoutStart;
            }
            else
            {
                // Number of days that computer is configured to be overlap
                timeDifference = int.MaxValue - _TimeoutStart + currentTimeOut;
            }

            if (timeDifference < specificTimeout)
            {
                return false;
            }

            return true;
        }
    }
}
