/*
 * Callback types for chart cursor moves, which report x and y, and for changes to the zoom
 * extents.
 */
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization;
using System.Windows.Forms.DataVisualization.Charting;

using AlleMex.NetControls.Multilanguage;
namespace System.Windows.Forms.DataVisualization.Charting {
    public delegate void CursorPositionChanged(double x, double y);
    public delegate void ZoomChanged(ChartExtents extents);
}
