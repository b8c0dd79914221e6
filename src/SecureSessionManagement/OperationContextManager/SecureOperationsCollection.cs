/*
 * Gives one access token's view of the expiring operation store it is given. Each added context is
 * stored under an OperationKey built from the context's generated id and this instance's access
 * token, and lookups and deletes rebuild that key from the id the caller passes. Entries still
 * expire on their own through ExpirableDictionary, so a lookup can return None after the lifespan
 * even without a Delete.
 */
using System;
using Optional;
using OnlineSOs.Enumerations.SecureServer;
using SecureSessionManagement.OperationContextManager;

namespace SecureSessionManagement.OperationContextManager
{
    public class SecureOperationsCollection : ISecureOperationsCollection
    {
        /// <summary>
        /// May be None, and every key this instance builds uses whatever value it holds.
        /// </summary>
        private readonly Option<string> _accessToken;
        private readonly ExpirableDictionary _operationsDictionary;

        public SecureOperationsCollection(Option<string> accessToken, ExpirableDictionary operationsDictionary)
        {
            _accessToken = accessToken;
            _operationsDictionary = operationsDictionary;
        }

        public SecureOperationContext AddOperationContext(
            MulticommandOperation operation,
            SecureOperationTokenKey tokenKey,
            bool simpleAuthenticationRequired,
            Object contextData)
        {
            // This overload passes false for PIN-code authentication, so
            // PinCodeAuthenticationStatus always starts as NotRequired.
            var operationContext = new SecureOperationContext(operation, tokenKey, simpleAuthenticationRequired, false, contextData);
            AddOperation(operationContext);
            return operationContext;
        }

        public SecureOperationContext AddOperationContext(
            MulticommandOperation operation,
            SecureOperationTokenKey tokenKey,
            bool simpleAuthenticationRequired,
            bool pinCodeAuthenticationRequired,
            Object contextData)
        {
            var operationContext = new SecureOperationContext(operation, tokenKey, simpleAuthenticationRequired, pinCodeAuthenticationRequired, contextData);
            AddOperation(operationContext);
            return operationContext;
        }

        public Option<SecureOperationContext> GetSecureOperationContext(string operationId)
        {
            return _operationsDictionary.Get(new OperationKey(operationId, _accessToken));
        }

        private void AddOperation(SecureOperationContext context)
        {
            // The key uses the id generated in the context's constructor, which the caller reads
            // back from the returned context for later lookups.
            _operationsDictionary.Add(new OperationKey(context.Id, _accessToken), context);
        }

        public void Delete(string operationId)
        {
            _operationsDictionary.Delete(new OperationKey(operationId, _accessToken));
        }
    }
}
