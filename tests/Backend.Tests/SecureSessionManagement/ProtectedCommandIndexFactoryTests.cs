using OnlineSOs.Messages.Diagnostic;
using Optional;
using SecureSessionManagement.OperationContextManager.OperationContextDataClasses;
using Xunit;

namespace Backend.Tests.SecureSessionManagement
{
    public class ProtectedCommandIndexFactoryTests
    {
        private static IProtectedCommandIndex Create(int index, IndexType type) =>
            new ProtectedCommandIndexFactory().Create(index.Some(), type.Some());

        [Fact]
        public void EachIndexTypeGivesItsIndexAndBytes()
        {
            // A short index keeps the low 16 bits only.
            var shortIndex = Create(70000, IndexType.Short);
            Assert.IsType<ShortProtectedCommandIndex>(shortIndex);
            Assert.Equal(4464.Some(), shortIndex.GetAsInteger());

            var intIndex = Create(1, IndexType.Integer);
            Assert.IsType<IntProtectedCommandIndex>(intIndex);
            Assert.Equal(new byte[] { 1, 0, 0, 0 }, intIndex.GetAsByteArray());
            Assert.False(intIndex.IsBlockIndex());

            var blockIndex = Create(5, IndexType.WithBlockNumber);
            blockIndex.IncrementBlock();
            blockIndex.IncrementBlock();
            Assert.True(blockIndex.IsBlockIndex());
            Assert.Equal(new byte[] { 5, 0, 2, 0 }, blockIndex.GetAsByteArray());
        }

        [Fact]
        public void MissingPartOrUnknownTypeGivesAnEmptyIndex()
        {
            var factory = new ProtectedCommandIndexFactory();
            Assert.IsType<EmptyProtectedCommandIndex>(factory.Create(Option.None<int>(), IndexType.Integer.Some()));
            Assert.IsType<EmptyProtectedCommandIndex>(factory.Create(3.Some(), Option.None<IndexType>()));
            var empty = factory.Create(3.Some(), ((IndexType)0).Some());
            Assert.Empty(empty.GetAsByteArray());
            Assert.False(empty.CanContainNextValue());
        }
    }
}
