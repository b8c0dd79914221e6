/*
 * Names the cylinder list icons, each pinned to an explicit hexadecimal value instead of its
 * position.
 */
namespace Heimdal.Frames.Lists.CylinderList
{
    public enum Icons
    {
        Key = 0xEF59,
        Cylinder = 0xEF58,
        Plus = 0xEFC2,
        SimpleUp = 0xEAB9,
        SimpleDown = 0xEAB2,
        CaretDown = 0xEA67,
        CaretUp = 0xEA6A,
        ReadyForPublishing = 0xEA7C,
        Published = 0xEEE8
    }
}
