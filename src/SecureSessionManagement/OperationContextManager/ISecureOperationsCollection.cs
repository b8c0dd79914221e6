/*
 * Declares how operation contexts are registered, looked up by id and removed. The two
 * AddOperationContext overloads differ only in whether a PIN-code authentication flag is supplied.
 * A lookup returns an Option, so an unknown id yields None rather than null.
 */
using Optional;
using OnlineSOs.Enumerations.SecureServer;
using SecureSessionManagement.OperationContextManager;

namespace SecureSessionManagement.OperationContextManager
{
    public interface ISecureOperationsCollection
    {
        SecureOperationContext AddOperationContext(
            MulticommandOperation operation,
            SecureOperationTokenKey tokenKey,
            bool simpleAuthenticationRequired,
            object contextData);

        SecureOperationContext AddOperationContext(
            MulticommandOperation operation,
            SecureOperationTokenKey tokenKey,
            bool simpleAuthenticationRequired,
            bool pinCodeAuthenticationRequired,
            object contextData);

        Option<SecureOperationContext> GetSecureOperationContext(string operationId);

        void Delete(string operationId);
    }
}
