/*
 * Flags for how a collection is accessed; UpdatedContent includes ModifyExistingContent plus bit
 * 4.
 */
using System;

namespace Commands.Annotations
{
    [Flags]
    public enum CollectionAccessType
    {
        None = 0,
        Read = 1,
        ModifyExistingContent = 2,
        UpdatedContent = ModifyExistingContent | 4
    }
}
