/*
 * Draws a report shape whose outline is four curves, one per quadrant of its bounding rectangle,
 * running clockwise from the top edge's midpoint through the right, bottom and left midpoints and
 * back. Each curve is passed to the base class as a cubic Bezier with both control points on the
 * same corner, giving a rounded, closed, ellipse-like outline.
 */
namespace FixedReports.Reports
{
    /// <summary>
    /// Access shape class.
    /// </summary>
    public class AccessShape : Telerik.Reporting.Drawing.Shapes.ShapeBase
    {
        /// <summary>
        /// Creates the shape.
        /// </summary>
        protected override void CreateShape()
        {
            // With Bounds X=0, Y=0, Width=100, Height=50, this curve runs from (50,0) toward
            // corner (100,0) and ends at (100,25). Each later curve starts where the previous one
            // ended.
            this.AddBeziers(new System.Drawing.PointF(this.Bounds.X + (this.Bounds.Width / 2), this.Bounds.Y), new System.Drawing.PointF(this.Bounds.X + this.Bounds.Width, this.Bounds.Y), new System.Drawing.PointF(this.Bounds.X + this.Bounds.Width, this.Bounds.Y + (this.Bounds.Height / 2)));
            this.AddBeziers(new System.Drawing.PointF(this.Bounds.X + this.Bounds.Width, this.Bounds.Y + (this.Bounds.Height / 2)), new System.Drawing.PointF(this.Bounds.X + this.Bounds.Width, this.Bounds.Y + this.Bounds.Height), new System.Drawing.PointF(this.Bounds.X + (this.Bounds.Width / 2), this.Bounds.Y + this.Bounds.Height));
            this.AddBeziers(new System.Drawing.PointF(this.Bounds.X + (this.Bounds.Width / 2), this.Bounds.Y + this.Bounds.Height), new System.Drawing.PointF(this.Bounds.X, this.Bounds.Y + this.Bounds.Height), new System.Drawing.PointF(this.Bounds.X, this.Bounds.Y + (this.Bounds.Height / 2)));
            this.AddBeziers(new System.Drawing.PointF(this.Bounds.X, this.Bounds.Y + (this.Bounds.Height / 2)), new System.Drawing.PointF(this.Bounds.X, this.Bounds.Y), new System.Drawing.PointF(this.Bounds.X + (this.Bounds.Width / 2), this.Bounds.Y));
        }

        private void AddBeziers(System.Drawing.PointF start, System.Drawing.PointF controlCenter, System.Drawing.PointF stop)
        {
            // Repeating controlCenter gives the four points a cubic Bezier takes: start, two
            // controls, end.
            var points = new[]
                         {
                             start, controlCenter, controlCenter, stop
                         };

            base.AddBeziers(points);
        }

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns>The clone of this instance.</returns>
        public override object Clone()
        {
            // Only Bounds is copied to the new instance.
            return new AccessShape { Bounds = this.Bounds };
        }
    }
}
