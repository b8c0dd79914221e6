/*
 * Declares a protected-command index that reports itself as an optional integer or as bytes,
 * advances, and may carry a block number.
 */
using Optional;

namespace SecureSessionManagement.OperationContextManager.OperationContextDataClasses
{
    public interface IProtectedCommandIndex
    {
        Option<int> GetAsInteger();
        byte[] GetAsByteArray();
        void Increment();
        bool CanContainNextValue();
        void IncrementBlock();
        void ResetBlock();
        bool IsBlockIndex();
    }
}
