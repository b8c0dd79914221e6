/*
 * Event data carrying a selected Index and a Scrolling flag.
 */
using System;

namespace LoadOnDemandControllers
{
    public class ChangeSelectedIndexEventArgs:EventArgs
    {
        public int Index;
        public bool Scrolling;
    }
}
