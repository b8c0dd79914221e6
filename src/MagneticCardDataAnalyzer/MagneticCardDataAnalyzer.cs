using Interfaces.ClassFactory;
using Interfaces.Managers;
using Interfaces.MagneticCards;
using MessagesManager.Messages.MagneticCard;
using System;
using Types.MagneticCard;

namespace MagneticCardDataAnalyzer
{
    /// <summary>
    /// Collects reader bytes across calls into a 1000-byte buffer and handles a frame only when a
    /// read ends with the terminator byte.
    /// </summary>
    public class MagneticCardDataAnalyzer : IMagneticCardDataAnalyzer
    {
        // The local variable that holds a reference to the IClassFactory. 
        private IClassFactory _ClassFactory;

        // The local variable that holds a reference to the IMessageManager. 
        private IMessageManager _MessageManager;

        // The local variable that holds the byte data. 
        private byte[] _Data;

        // The local variable that holds the data pointer. 
        private int _Pointer;

        // The local variable that holds the operation type. 
        private MagneticCardDataAnalyzerOperation _OperationType;

        // The constructor for the MagneticCardDataAnalyzer class. Takes the class factory
        // to use for obtaining the message manager. 
        public MagneticCardDataAnalyzer(IClassFactory classFactory)
        {
            _ClassFactory = classFactory;
            _Data = new byte[1000];
        }

        // The read-only property that gets the IClassFactory to use. 
        IClassFactory ClassFactory
        {
            get
            {
                return _ClassFactory;
            }
        }

        // The read-only property that gets the byte data. 
        byte[] Data
        {
            get
            {
                return _Data;
            }
        }

        // The read/write property that gets/sets the data pointer. 
        int Pointer
        {
            get
            {
                return _Pointer;
            }
            set
            {
                _Pointer = value;
            }
        }

        // The read-only property that gets the IMessageManager to use. 
        IMessageManager MessageManager
        {
            get
            {
                // Obtained from the factory on first use and reused afterwards.
                if (_MessageManager == null)
                {
                    _MessageManager = ClassFactory.Managers.MessageManager();
                }

                return _MessageManager;
            }
        }

        // The read/write property that gets/sets the operation type. 
        public MagneticCardDataAnalyzerOperation OperationType
        {
            get
            {
                return _OperationType;
            }
            set
            {
                _OperationType = value;
            }
        }

        // The public method that clears the data pointer. 
        public void Reset()
        {
            Pointer = 0;
        }

        // The public method that analyzes the provided data. 
        public void AnalyzeData(int numBytes, byte[] data)
        {
            // i starts at 1, so data[i - 1] covers indexes 0 to numBytes - 1. A numBytes larger
            // than data.Length is clipped, and zero copies nothing but still runs ProcessData.
            for (int i = 1; i <= numBytes && i <= data.Length; i++)
            {
                // A read that runs past the end of the buffer without its terminator
                // cannot be a valid frame, so discard it and start collecting again. 
                if (Pointer >= Data.Length)
                {
                    Reset();
                    ResetData();
                }

                Data[Pointer] = data[i - 1];
                Pointer = Pointer + 1;
            }

            ProcessData();
        }

        // The private method that returns the array index length (from 0). 
        int DataLength()
        {
            // Reads zero once Reset has run, so it must be taken before the pointer is cleared.
            return _Pointer;
        }

        // The private method that evaluates the data and sends messages. 
        void ProcessData()
        {
            // Outside the ReadData operation, or before byte 28 arrives, bytes stay buffered and
            // the next call appends to them.
            if (OperationType == MagneticCardDataAnalyzerOperation.ReadData && Pointer > 0 && Data[Pointer - 1] == 28)
            {
                GenerateReadMessage(Data, Pointer);
            }
        }

        // The private method that generates a MagneticCardReaderDataReadMessage. 
        void GenerateReadMessage(byte[] data, int pointer)
        {
            // Find the length of the data array. 
            int length = DataLength();

            // Reset the data. 
            Reset();

            // Check if we have enough data. 
            if (length < 5)
            {
                // We have invalid data for our read magnetic card data, inform the
                // user. 
                MessageManager.Send(new MagneticCardReaderDataReadMessage(MagneticCardOperationResult.InvalidReadData));

                // Reset the data. 
                ResetData();

                return;
            }

            // Check the header. 
            bool invalid = true;
            // invalid stays true only if every check passes, and any mismatch sets it false. A
            // frame of exactly five bytes skips these checks and is sent as a success with empty
            // data.
            if (length > 5)
            {
                if (Data[0] != 27)
                {
                    invalid = false;
                }
                if (Data[1] != 0x73)
                {
                    invalid = false;
                }
                if (Data[2] != 0x42)
                {
                    invalid = false;
                }
                if (Data[length - 2] != 63)
                {
                    invalid = false;
                }
                if (Data[length - 1] != 28)
                {
                    invalid = false;
                }
            }

            // Check if the message failed with invalid track data (track cannot be read). 
            if (length == 6)
            {
                // A six-byte frame carries a single data byte, and a value of 127 there is
                // reported as invalid.
                if (Data[3] == 127)
                {
                    invalid = false;
                }
            }

            // Check if the message is invalid. 
            if (!invalid)
            {
                // We have invalid data for our read magnetic card data, inform the
                // user. 
                MessageManager.Send(new MagneticCardReaderDataReadMessage(MagneticCardOperationResult.InvalidReadData));

                // Reset the data. 
                ResetData();

                return;
            }

            // Create our magnetic card data to send in the message. 
            byte[] actualData = new byte[length - 5];
            // Drops the three header bytes and the two trailer bytes. For example, length 10
            // copies indexes 3 to 7 into five bytes.
            Array.Copy(Data, 3, actualData, 0, length - 5);

            // Send a MagneticCardReaderDataReadMessage with the successful message. 
            MessageManager.Send(new MagneticCardReaderDataReadMessage(MagneticCardOperationResult.Success, actualData));

            // Reset the data. 
            ResetData();
        }

        // The private method that resets the data. 
        void ResetData()
        {
            // Replaces the buffer rather than clearing it. Only Reset moves the pointer back to
            // zero.
            _Data = new byte[1000];
        }
    }
}
