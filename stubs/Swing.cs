// Stands in for NinjaTrader 8: the system indicator Swing, with the SwingHigh series alone.
#region Using declarations
using NinjaTrader.NinjaScript;
#endregion

namespace NinjaTrader.NinjaScript.Indicators
{
    /// <summary>
    /// SwingHigh holds, on each bar, the high of the latest bar whose high stands above the highs of
    /// Strength bars on each side of it; 0 until there is one.
    /// </summary>
    public class Swing : Indicator
    {
        private double dSwingHigh = 0;

        public int Strength { get; set; }

        public Series<double> SwingHigh { get; private set; }

        protected override void OnStateChange()
        {
            if (State == NinjaTrader.NinjaScript.State.DataLoaded)
            {
                SwingHigh = new Series<double>(this, MaximumBarsLookBack.Infinite);
            }
        }

        protected override void OnBarUpdate()
        {
            if (CurrentBar >= 2 * Strength)
            {
                bool isSwingHigh = true;
                for (int i = 1; i <= Strength; i++)
                {
                    if (High[Strength - i] >= High[Strength] || High[Strength + i] >= High[Strength])
                        isSwingHigh = false;
                }
                if (isSwingHigh)
                    dSwingHigh = High[Strength];
            }
            SwingHigh[0] = dSwingHigh;
        }
    }

    public partial class Indicator
    {
        public Swing Swing(int strength)
        {
            return CacheIndicator(i => i.Strength == strength, () => new Swing { Strength = strength });
        }
    }
}
