/*
 * Holds the net change in the number of keys, key groups, cylinders and cylinder groups since the
 * last report. Values can be negative: two deletions and no creations give -2.
 */
namespace UIModel.Lockchart
{
    using System;

    public class ElementCountChangedEventArgs : EventArgs
    {
        public ElementCountChangedEventArgs(int keyCountChange, int keyGroupCountChange, int cylinderCountChange, int cylinderGroupCountChange)
        {
            KeyCountChange = keyCountChange;
            KeyGroupCountChange = keyGroupCountChange;
            CylinderCountChange = cylinderCountChange;
            CylinderGroupCountChange = cylinderGroupCountChange;
        }

        public int KeyCountChange { get; }
        public int KeyGroupCountChange { get; }
        public int CylinderCountChange { get; }
        public int CylinderGroupCountChange { get; }
    }
}
