// Stands in for NinjaTrader 8: the bars of the primary series, which the host adds one at a time.
#region Using declarations
using System.Collections.Generic;
#endregion

namespace NinjaTrader.Data
{
    public enum BarsPeriodType { Tick }

    public class Bars
    {
        private readonly List<double> highs = new List<double>();
        private readonly List<double> lows = new List<double>();
        private readonly List<double> closes = new List<double>();

        public int Count { get { return highs.Count; } }

        public void Add(double high, double low, double close)
        {
            highs.Add(high);
            lows.Add(low);
            closes.Add(close);
        }

        public double GetHigh(int barIndex) { return highs[barIndex]; }

        public double GetLow(int barIndex) { return lows[barIndex]; }

        public double GetClose(int barIndex) { return closes[barIndex]; }
    }
}
