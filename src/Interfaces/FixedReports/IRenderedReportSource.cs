/*
 * Exposes Rendering and Rendered events for report rendering.
 */
using System;

namespace Interfaces.FixedReports
{
    public interface IRenderedReportSource
    {
        event EventHandler Rendering;
        event EventHandler Rendered;
    }
}
