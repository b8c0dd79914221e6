// Stand-in for the reporting library's PDF rendering extension (not served by any registry): draws
// the laid-out pages into a PDF document with the served PDFsharp package. Fonts come from the
// machine's TrueType files (SystemFontResolver).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;
using PdfSharp.Fonts;
using PdfSharp.Pdf;
using Telerik.Reporting.Drawing;

namespace Telerik.Reporting.Processing
{
    internal class PdfCanvas : ICanvas
    {
        private static readonly object FontLock = new object();
        private readonly XGraphics _graphics;

        private PdfCanvas(XGraphics graphics)
        {
            _graphics = graphics;
        }

        public static byte[] Render(IList<LayoutPage> pages)
        {
            lock (FontLock)
            {
                if (GlobalFontSettings.FontResolver == null)
                {
                    GlobalFontSettings.FontResolver = new SystemFontResolver();
                }
            }

            using (var document = new PdfDocument())
            {
                foreach (var layoutPage in pages)
                {
                    var page = document.AddPage();
                    page.Width = XUnit.FromPoint(layoutPage.Width);
                    page.Height = XUnit.FromPoint(layoutPage.Height);
                    using (var graphics = XGraphics.FromPdfPage(page))
                    {
                        var canvas = new PdfCanvas(graphics);
                        foreach (var operation in layoutPage.Operations)
                        {
                            operation(canvas);
                        }
                    }
                }

                using (var stream = new MemoryStream())
                {
                    document.Save(stream, false);
                    return stream.ToArray();
                }
            }
        }

        private static XColor ToX(Color color) => XColor.FromArgb(color.A, color.R, color.G, color.B);

        private static XRect ToX(RectangleF rect) => new XRect(rect.X, rect.Y, rect.Width, rect.Height);

        public void FillRectangle(Color color, RectangleF rect)
        {
            _graphics.DrawRectangle(new XSolidBrush(ToX(color)), ToX(rect));
        }

        public void DrawLine(Color color, double width, BorderType type, PointF from, PointF to)
        {
            var pen = new XPen(ToX(color), width)
            {
                DashStyle = type == BorderType.Dashed ? XDashStyle.Dash : type == BorderType.Dotted ? XDashStyle.Dot : XDashStyle.Solid
            };
            _graphics.DrawLine(pen, from.X, from.Y, to.X, to.Y);
        }

        public void DrawString(string text, ResolvedStyle style, RectangleF rect, double angle)
        {
            if (string.IsNullOrEmpty(text) || rect.Width <= 0 || rect.Height <= 0)
            {
                return;
            }

            var fontStyle = (style.Bold ? XFontStyleEx.Bold : XFontStyleEx.Regular) | (style.Italic ? XFontStyleEx.Italic : XFontStyleEx.Regular) | (style.Underline ? XFontStyleEx.Underline : XFontStyleEx.Regular);
            var font = new XFont(style.FontName, style.FontSize, fontStyle);
            var brush = new XSolidBrush(ToX(style.Color));
            var state = _graphics.Save();
            var box = ToX(rect);
            if (angle != 0)
            {
                var center = new XPoint(box.X + box.Width / 2, box.Y + box.Height / 2);
                _graphics.RotateAtTransform(angle, center);
                if (Math.Abs(angle % 180) == 90)
                {
                    box = new XRect(center.X - box.Height / 2, center.Y - box.Width / 2, box.Height, box.Width);
                }
            }

            if (_graphics.MeasureString(text, font).Width <= box.Width && text.IndexOf('\n') < 0)
            {
                _graphics.DrawString(text, font, brush, box, Format(style));
            }
            else
            {
                // Longer text wraps inside the box, from its top.
                var formatter = new XTextFormatter(_graphics)
                {
                    Alignment = style.TextAlign == HorizontalAlign.Center ? XParagraphAlignment.Center : style.TextAlign == HorizontalAlign.Right ? XParagraphAlignment.Right : XParagraphAlignment.Left
                };
                formatter.DrawString(text, font, brush, box, XStringFormats.TopLeft);
            }
            _graphics.Restore(state);
        }

        private static XStringFormat Format(ResolvedStyle style)
        {
            return new XStringFormat
            {
                Alignment = style.TextAlign == HorizontalAlign.Center ? XStringAlignment.Center : style.TextAlign == HorizontalAlign.Right ? XStringAlignment.Far : XStringAlignment.Near,
                LineAlignment = style.VerticalAlign == VerticalAlign.Middle ? XLineAlignment.Center : style.VerticalAlign == VerticalAlign.Bottom ? XLineAlignment.Far : XLineAlignment.Near
            };
        }

        public void DrawImage(byte[] image, RectangleF rect)
        {
            using (var stream = new MemoryStream(image))
            using (var picture = XImage.FromStream(stream))
            {
                var scale = Math.Min(rect.Width / picture.PointWidth, rect.Height / picture.PointHeight);
                var width = picture.PointWidth * scale;
                var height = picture.PointHeight * scale;
                _graphics.DrawImage(picture, rect.X + (rect.Width - width) / 2, rect.Y + (rect.Height - height) / 2, width, height);
            }
        }

        public void DrawBeziers(Color color, double width, Color fill, IList<PointF[]> runs)
        {
            var path = new XGraphicsPath();
            foreach (var run in runs)
            {
                path.AddBeziers(run.Select(p => new XPoint(p.X, p.Y)).ToArray());
            }
            path.CloseFigure();
            if (fill.A > 0)
            {
                _graphics.DrawPath(new XPen(ToX(color), width), new XSolidBrush(ToX(fill)), path);
            }
            else
            {
                _graphics.DrawPath(new XPen(ToX(color), width), path);
            }
        }
    }

    /// <summary>
    /// Finds a TrueType file for a font family in the machine's font folders: the family's own file
    /// where there is one, else DejaVu Sans, else the first TrueType file found.
    /// </summary>
    internal class SystemFontResolver : IFontResolver
    {
        private static readonly Lazy<List<string>> Files = new Lazy<List<string>>(() =>
            new[]
            {
                Environment.GetFolderPath(Environment.SpecialFolder.Fonts),
                "/usr/share/fonts", "/usr/local/share/fonts",
                Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".fonts")
            }
            .Where(d => !string.IsNullOrEmpty(d) && Directory.Exists(d))
            .SelectMany(d => Directory.EnumerateFiles(d, "*.ttf", SearchOption.AllDirectories))
            .OrderBy(f => f, StringComparer.Ordinal)
            .ToList());

        public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic)
        {
            var family = familyName.Replace(" ", string.Empty);
            var suffixes = bold && italic ? new[] { "bi", "z", "-BoldItalic", "-BoldOblique" } : bold ? new[] { "bd", "b", "-Bold" } : italic ? new[] { "i", "-Italic", "-Oblique" } : new[] { string.Empty, "-Regular" };
            foreach (var name in new[] { family, "DejaVuSans" })
            {
                var styled = suffixes.Select(s => Find(name + s)).FirstOrDefault(f => f != null);
                if (styled != null)
                {
                    return new FontResolverInfo(styled);
                }
                var plain = Find(name) ?? Find(name + "-Regular");
                if (plain != null)
                {
                    return new FontResolverInfo(plain, bold, italic);
                }
            }

            var any = Files.Value.FirstOrDefault() ?? throw new InvalidOperationException("No TrueType font file found on this machine to render the report with.");
            return new FontResolverInfo(any, bold, italic);
        }

        public byte[] GetFont(string faceName)
        {
            return File.ReadAllBytes(faceName);
        }

        private static string Find(string fileName)
        {
            return Files.Value.FirstOrDefault(f => string.Equals(Path.GetFileNameWithoutExtension(f), fileName, StringComparison.OrdinalIgnoreCase));
        }
    }
}
