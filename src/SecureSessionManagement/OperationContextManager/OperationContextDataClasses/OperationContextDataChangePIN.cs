/*
 * Holds a PIN change's state between requests: the step reached, the random numbers, the commands
 * sent, the request-for-presence time and the A2 session key. It wraps the incoming
 * ChangePINSecureServerMessage. Through a supplied ICliqApiCommandFactory it builds the
 * authentication command from that message's PIN or PUK and the command that sets its new PIN.
 */
using System;
using System.Collections.Generic;
using CLIQAPI.Interfaces;
using CLIQAPIUtils.DataProtection;
using OnlineSOs.SecureServerMessages;
using SecureSessionManagement;
using SecureSessionManagement.MulticommandStatus;

namespace SecureSessionManagement.OperationContextManager.OperationContextDataClasses
{
    public class OperationContextDataChangePIN
    {
        private readonly ChangePINSecureServerMessage _msg;

        /// <summary>
        /// The constructor is private, so instances come only from this factory method.
        /// </summary>
        public static OperationContextDataChangePIN Create(MulticommandStatusChangePIN status, ChangePINSecureServerMessage msg, DateTime requestForPresenceDateTime)
        {
            return new OperationContextDataChangePIN(status, msg, requestForPresenceDateTime);
        }

        /// <summary>
        /// Both random numbers start as empty arrays rather than null.
        /// </summary>
        public byte[] RandomNumber1 { get; set; } = new byte[0];
        public byte[] RandomNumber2 { get; set; } = new byte[0];

        private OperationContextDataChangePIN(MulticommandStatusChangePIN status, ChangePINSecureServerMessage msg, DateTime requestForPresenceDateTime)
        {
            _msg = msg;
            Status = status;
            CommandsSent = new List<byte[]>();
            RequestForPresenceDateTime = requestForPresenceDateTime;
        }

        private AuthenticationType AuthenticationType => _msg.AuthenticationData.AuthenticationType;

        private ProtectedStringSerializable PinOrPuk => _msg.AuthenticationData.PinOrPukValue;

        public MulticommandStatusChangePIN Status { get; set; }
        public int IDAAKey => _msg.IDAAKey;
        public List<byte[]> CommandsSent { get; set; }
        public DateTime RequestForPresenceDateTime { get; }
        public CLIQAPIProtectedBytes SessionKeyA2 { get; set; }

        /// <summary>
        /// SessionKeyA2 must be assigned before this call, because its data is passed for both the
        /// PIN and the PUK command. An authentication type other than Pin or Puk throws
        /// ArgumentException.
        /// </summary>
        public byte[] GenerateAuthenticationCommand(ICliqApiCommandFactory commandFactory)
        {
            if (AuthenticationType.Equals(AuthenticationType.Pin))
            {
                return commandFactory.GenerateAuthenticationPINCommand(PinOrPuk.Value, SessionKeyA2.GetData());
            }
            if (AuthenticationType.Equals(AuthenticationType.Puk))
            {
                return commandFactory.GenerateAuthenticationPUKCommand(PinOrPuk.Value, SessionKeyA2.GetData());
            }

            throw new ArgumentException($"Not supported authentication type: {AuthenticationType}");
        }

        public byte[] GenerateSetPinCommand(ICliqApiCommandFactory commandFactory)
        {
            return commandFactory.GenerateSetPINCommand(_msg.NewPIN.Value);
        }
    }
}
