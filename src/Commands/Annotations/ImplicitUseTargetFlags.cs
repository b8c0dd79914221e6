/*
 * Flags for what implicit use covers; Default equals Itself, and WithMembers is 3.
 */
using System;

namespace Commands.Annotations
{
    [Flags]
    public enum ImplicitUseTargetFlags
    {
        Default = Itself,
        Itself = 1,
        Members = 2,
        WithMembers = Itself | Members
    }
}
