/*
 * Event data holding one double Position to scroll to.
 */
using System;

namespace LoadOnDemandControllers
{
    public class ScrollToPositionEventArgs:EventArgs
    {
        public Double Position;
    }
}
