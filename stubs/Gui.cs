// Stands in for NinjaTrader 8: the plot and brush types of NinjaTrader.Gui that the files use.
// Brush, Brushes and BrushConverter are WPF's own.
#region Using declarations
using System.Windows.Media;
#endregion

namespace NinjaTrader.Gui
{
    public enum PlotStyle { Line }

    public enum DashStyleHelper { Dash }

    public class Stroke
    {
        public Stroke(Brush brush, float width)
        {
            Brush = brush;
        }

        public Stroke(Brush brush, DashStyleHelper dashStyleHelper, float width) : this(brush, width)
        {
        }

        public Brush Brush { get; private set; }
    }

    public class Plot
    {
        public Brush Brush { get; set; }
    }

    /// <summary>
    /// Carries brushes through saving as strings, both ways through WPF's BrushConverter.
    /// </summary>
    public static class Serialize
    {
        public static string BrushToString(Brush brush)
        {
            return new BrushConverter().ConvertToInvariantString(brush);
        }

        public static Brush StringToBrush(string value)
        {
            return (Brush)new BrushConverter().ConvertFromInvariantString(value);
        }
    }
}

namespace NinjaTrader.Gui.Chart
{
    public enum ScaleJustification { Right }
}

namespace NinjaTrader.Gui.Tools
{
}
