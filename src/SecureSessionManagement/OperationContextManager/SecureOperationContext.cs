/*
 * Represents one multi-command secure operation between requests. It holds a generated id, the
 * operation kind, the token key, context data kept as an object, and the progress of the simple
 * and PIN-code authentication sub-flows. The constructor turns the two "required" flags into
 * NotStarted or NotRequired, and the two InProgress properties read those statuses back. Callers
 * recover the typed context data with GetContextData<T>.
 */
using SecureSessionManagement.MulticommandStatus;
using System;
using System.Collections.Generic;
using CLIQAPIUtils.DataProtection;
using OnlineSOs.Enumerations.SecureServer;

namespace SecureSessionManagement.OperationContextManager
{
    public class SecureOperationContext
    {
        public SecureOperationContext(
            MulticommandOperation operation,
            SecureOperationTokenKey tokenKey,
            Boolean simpleAuthenticationRequired,
            Boolean pinCodeAuthenticationRequired,
            Object contextData)
        {
            Operation = operation;
            ContextData = contextData;
            // A fresh GUID string for each instance; SecureOperationsCollection builds its storage
            // key from this id.
            Id = Guid.NewGuid().ToString();
            // Captured once in UTC, and the property has no setter, so this is the creation time.
            LastUpdate = DateTime.UtcNow;
            TokenKey = tokenKey;
            SimpleAuthenticationStatus = simpleAuthenticationRequired ? MulticommandStatusShortAuthentication.NotStarted : MulticommandStatusShortAuthentication.NotRequired;
            PinCodeAuthenticationStatus = pinCodeAuthenticationRequired ? MulticommandStatusPINCodeAuthentication.NotStarted : MulticommandStatusPINCodeAuthentication.NotRequired;
        }

        public string Id { get; }
        public MulticommandOperation Operation { get; }
        public DateTime LastUpdate { get; }

        public MulticommandStatusShortAuthentication SimpleAuthenticationStatus { get; set; }
        public MulticommandStatusPINCodeAuthentication PinCodeAuthenticationStatus { get; set; }

        public Object ContextData { get; }

        /// <summary>
        /// A plain cast: a wrong T throws InvalidCastException, and a value-type T with null data
        /// throws NullReferenceException.
        /// </summary>
        public T GetContextData<T>()
        {
            return (T)ContextData;
        }

        /// <summary>
        /// NotStarted counts as in progress: when pinCodeAuthenticationRequired is true the status
        /// starts at NotStarted, and this stays true until the status is set to Done.
        /// </summary>
        public Boolean PinCodeAuthenticationInProgress =>
            PinCodeAuthenticationStatus != MulticommandStatusPINCodeAuthentication.NotRequired &&
            PinCodeAuthenticationStatus != MulticommandStatusPINCodeAuthentication.Done;

        public bool ShortAuthenticationInProgress =>
            SimpleAuthenticationStatus != MulticommandStatusShortAuthentication.NotRequired &&
            SimpleAuthenticationStatus != MulticommandStatusShortAuthentication.Done;

        public SecureOperationTokenKey TokenKey { get; set; }
        /// <summary>
        /// Starts at DateTime.MinValue; the random numbers start as empty arrays, while
        /// CommandsSent and SessionKey2 start as null.
        /// </summary>
        public DateTime RequestForPresenceDateTime { get; set; } = DateTime.MinValue;
        public byte[] RandomNumber1 { get; set; } = new byte[0];
        public byte[] RandomNumber2 { get; set; } = new byte[0];
        public List<byte[]> CommandsSent { get; set; }
        public CLIQAPIProtectedBytes SessionKey2 { get; set; }
        public bool FullAuthenticationRequired { get; set; }
    }
}
