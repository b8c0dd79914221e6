/*
 * Declares creation of a protected-command index from an optional value and an optional IndexType,
 * either of which may be absent.
 */
using OnlineSOs.Messages.Diagnostic;
using Optional;
using SecureSessionManagement.OperationContextManager;

namespace SecureSessionManagement.OperationContextManager.OperationContextDataClasses
{
    public interface IProtectedCommandIndexFactory
    {
        IProtectedCommandIndex Create(Option<int> index, Option<IndexType> indexType);
    }
}
