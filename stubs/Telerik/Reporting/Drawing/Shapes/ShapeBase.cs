// Stand-in for the reporting library's shape outline (not served by any registry): a shape made of
// Bezier segments inside its bounds, drawn by Processing.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Telerik.Reporting.Drawing.Shapes
{
    public abstract class ShapeBase : ICloneable
    {
        private readonly List<PointF[]> _beziers = new List<PointF[]>();

        public RectangleF Bounds { get; set; }

        /// <summary>The Bezier runs (start, control, control, end, ...) for the current bounds.</summary>
        public IList<PointF[]> GetBeziers(RectangleF bounds)
        {
            Bounds = bounds;
            _beziers.Clear();
            CreateShape();
            return _beziers;
        }

        protected abstract void CreateShape();

        protected void AddBeziers(PointF[] points)
        {
            _beziers.Add(points);
        }

        public abstract object Clone();
    }
}
