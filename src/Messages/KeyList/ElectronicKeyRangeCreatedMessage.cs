/*
 * Immutable message describing consecutive ids by a start id and a count, plus a flag and a
 * GroupId that defaults to 1.
 */
using Interfaces.Managers;
using System.Collections.Generic;
using System.Linq;

namespace Messages.KeyList
{
    public class ElectronicKeyRangeCreatedMessage : IMessageBase
    {
        private readonly int _fromId;
        private readonly int _count;

        public ElectronicKeyRangeCreatedMessage(int fromId, int count, bool isCliqConnect, int groupId = 1)
        {
            _fromId = fromId;
            _count = count;
            IsCliqConnect = isCliqConnect;
            GroupId = groupId;
        }
        public int GroupId { get; }
        public bool IsCliqConnect { get; }
        /// <summary>
        /// Rebuilt by Enumerable.Range on each read. For example, fromId 100 and count 3 yield 100,
        /// 101 and 102, and count 0 yields nothing. A negative count makes the read throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public IEnumerable<int> Ids => Enumerable.Range(_fromId, _count);
    }
}
