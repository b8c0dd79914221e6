// Stand-in for the reporting library's print rendering (not served by any registry): draws the
// laid-out pages on a printer's page with System.Drawing, in points.
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using Telerik.Reporting.Drawing;

namespace Telerik.Reporting.Processing
{
    internal class GdiCanvas : ICanvas
    {
        private readonly Graphics _graphics;

        public GdiCanvas(Graphics graphics)
        {
            _graphics = graphics;
        }

        public void FillRectangle(Color color, RectangleF rect)
        {
            using (var brush = new SolidBrush(color)) _graphics.FillRectangle(brush, rect);
        }

        public void DrawLine(Color color, double width, BorderType type, PointF from, PointF to)
        {
            using (var pen = new Pen(color, (float)width) { DashStyle = type == BorderType.Dashed ? DashStyle.Dash : type == BorderType.Dotted ? DashStyle.Dot : DashStyle.Solid })
            {
                _graphics.DrawLine(pen, from, to);
            }
        }

        public void DrawString(string text, ResolvedStyle style, RectangleF rect, double angle)
        {
            var fontStyle = (style.Bold ? FontStyle.Bold : FontStyle.Regular) | (style.Italic ? FontStyle.Italic : FontStyle.Regular) | (style.Underline ? FontStyle.Underline : FontStyle.Regular);
            using (var font = new System.Drawing.Font(style.FontName, (float)style.FontSize, fontStyle, GraphicsUnit.Point))
            using (var brush = new SolidBrush(style.Color))
            using (var format = new StringFormat
            {
                Alignment = style.TextAlign == HorizontalAlign.Center ? StringAlignment.Center : style.TextAlign == HorizontalAlign.Right ? StringAlignment.Far : StringAlignment.Near,
                LineAlignment = style.VerticalAlign == VerticalAlign.Middle ? StringAlignment.Center : style.VerticalAlign == VerticalAlign.Bottom ? StringAlignment.Far : StringAlignment.Near
            })
            {
                var state = _graphics.Save();
                if (angle != 0)
                {
                    var center = new PointF(rect.X + rect.Width / 2, rect.Y + rect.Height / 2);
                    _graphics.TranslateTransform(center.X, center.Y);
                    _graphics.RotateTransform((float)angle);
                    rect = (int)angle % 180 == 0 ? new RectangleF(-rect.Width / 2, -rect.Height / 2, rect.Width, rect.Height) : new RectangleF(-rect.Height / 2, -rect.Width / 2, rect.Height, rect.Width);
                }
                _graphics.DrawString(text, font, brush, rect, format);
                _graphics.Restore(state);
            }
        }

        public void DrawImage(byte[] image, RectangleF rect)
        {
            using (var stream = new MemoryStream(image))
            using (var picture = Image.FromStream(stream))
            {
                _graphics.DrawImage(picture, rect);
            }
        }

        public void DrawBeziers(Color color, double width, Color fill, IList<PointF[]> runs)
        {
            using (var path = new GraphicsPath())
            using (var pen = new Pen(color, (float)width))
            using (var brush = new SolidBrush(fill))
            {
                foreach (var run in runs)
                {
                    path.AddBeziers(run);
                }
                path.CloseFigure();
                _graphics.FillPath(brush, path);
                _graphics.DrawPath(pen, path);
            }
        }
    }
}
