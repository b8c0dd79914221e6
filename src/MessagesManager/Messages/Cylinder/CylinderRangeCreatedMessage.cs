/*
 * Reports a range as a read-only collection of integer IDs plus one CylinderSidesType that applies
 * to the whole range.
 */
using Interfaces.Managers;
using System.Collections.Generic;
using Types.Entities.Systems;

namespace MessagesManager.Messages.Cylinder
{
    public class CylinderRangeCreatedMessage
        : IMessageBase
    {
        public CylinderRangeCreatedMessage(IReadOnlyCollection<int> ids, CylinderSidesType sides)
        {
            // Keeps the caller's collection reference rather than a copy, so changes made through
            // a mutable underlying collection remain visible.
            Ids = ids;
            SidesType = sides;
        }

        public IReadOnlyCollection<int> Ids { get; }
        public CylinderSidesType SidesType { get; }
    }
}
