/*
 * Wraps a plain int command index whose integer form is always present; it has no block behaviour,
 * so the block methods do nothing and IsBlockIndex reports false.
 */
using Optional;
using System;
using static Optional.OptionExtensions;

namespace SecureSessionManagement.OperationContextManager.OperationContextDataClasses
{
    public class IntProtectedCommandIndex : IProtectedCommandIndex
    {
        private int _index;

        public IntProtectedCommandIndex(int index)
        {
            _index = index;
        }

        public Option<int> GetAsInteger()
        {
            return _index.Some();
        }

        public byte[] GetAsByteArray()
        {
            // Gives four bytes in the machine's byte order, so index 1 becomes 01 00 00 00 on
            // little-endian hardware.
            return BitConverter.GetBytes(_index);
        }

        public void Increment()
        {
            _index++;
        }

        public bool CanContainNextValue()
        {
            return true;
        }

        public void IncrementBlock()
        { }

        public void ResetBlock()
        { }

        public bool IsBlockIndex()
        {
            return false;
        }
    }
}
