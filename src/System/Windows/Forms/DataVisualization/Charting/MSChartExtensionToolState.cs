/*
 * Chart mouse tool modes; Unknown, the first member, is the default.
 */
using System.Windows.Forms.DataVisualization.Charting;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum MSChartExtensionToolState
    {
        Unknown,
        Select,
        Zoom,
        ZoomX,
        Pan
    }
}
