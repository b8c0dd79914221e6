/*
 * Carries a card-reader result plus optional raw bytes, exposed both as an array and as a string,
 * each hiding the bytes when the result is Fail.
 */
#region Using directives

using System;
using Types.MagneticCard;
using Interfaces.Managers;

#endregion

namespace MessagesManager.Messages.MagneticCard
{
    public class MagneticCardReaderDataReadMessage : IMessageBase
    {
        #region Properties
        
        private byte[] _Data;

        /// <summary>
        /// On Fail a fresh empty array is returned even if bytes were supplied; otherwise the
        /// stored array itself comes back, which is null after the one-argument constructor.
        /// </summary>
        public byte[] Data => ((_Result == MagneticCardOperationResult.Fail) ? new byte[0] : _Data);

        public string DataString
        {
            get
            {
                // Null data is guarded here, so DataString yields "" where Data would return null.
                if (_Result == MagneticCardOperationResult.Fail || _Data == null)
                    return "";

                var builder = new System.Text.StringBuilder(Data.Length);
                foreach (byte value in Data)
                    builder.Append(Convert.ToChar(value));
                return builder.ToString();
            }
        }
        
        private MagneticCardOperationResult _Result;

        public MagneticCardOperationResult Result => _Result;
        #endregion

        #region Construction

        public MagneticCardReaderDataReadMessage(MagneticCardOperationResult result)
        {
            _Result = result;
        }

        public MagneticCardReaderDataReadMessage(MagneticCardOperationResult result, byte[] data)
        {
            _Result = result;
            _Data = data;
        }

        #endregion
    }
}
