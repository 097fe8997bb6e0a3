// Stands in for NinjaTrader 8: the drawing tools and the Draw methods that the files use. Nothing
// is rendered; a drawing is an object kept in its owner's DrawObjects under its tag.
#region Using declarations
using System.Windows.Media;
using NinjaTrader.NinjaScript.Indicators;
#endregion

namespace NinjaTrader.NinjaScript.DrawingTools
{
    public class PriceLevel
    {
    }

    /// <summary>
    /// An area between two series, from StartBar to EndBar (absolute bar numbers).
    /// </summary>
    public class Region
    {
        public string Tag { get; set; }
        public int StartBar { get; set; }
        public int EndBar { get; set; }
        public Series<double> Series1 { get; set; }
        public Series<double> Series2 { get; set; }
        public Brush OutlineBrush { get; set; }
        public Brush AreaBrush { get; set; }
        public int AreaOpacity { get; set; }
    }

    public static class Draw
    {
        /// <summary>
        /// Keeps the region under its tag, replacing any earlier drawing with that tag.
        /// </summary>
        public static Region Region(Indicator owner, string tag, int startBarsAgo, int endBarsAgo, Series<double> series1, Series<double> series2, Brush outlineBrush, Brush areaBrush, int areaOpacity)
        {
            Region region = new Region
            {
                Tag = tag,
                StartBar = owner.CurrentBar - startBarsAgo,
                EndBar = owner.CurrentBar - endBarsAgo,
                Series1 = series1,
                Series2 = series2,
                OutlineBrush = outlineBrush,
                AreaBrush = areaBrush,
                AreaOpacity = areaOpacity
            };
            owner.DrawObjects[tag] = region;
            return region;
        }
    }
}
