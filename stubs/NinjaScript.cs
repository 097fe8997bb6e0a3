// Stands in for NinjaTrader 8: the NinjaScript states, settings and Series<T> that the files use.
#region Using declarations
using System.Collections.Generic;
using NinjaTrader.NinjaScript.Indicators;
#endregion

namespace NinjaTrader.NinjaScript
{
    public enum State { SetDefaults, Configure, DataLoaded }

    public enum Calculate { OnBarClose, OnEachTick }

    public enum MaximumBarsLookBack { Infinite }

    /// <summary>
    /// One value per bar of its owner, indexed by bars ago from the owner's CurrentBar. Every bar is
    /// kept, and a bar never written reads default(T).
    /// </summary>
    public class Series<T>
    {
        private readonly Indicator owner;
        private readonly Dictionary<int, T> values = new Dictionary<int, T>();

        public Series(Indicator owner, MaximumBarsLookBack maximumBarsLookBack)
        {
            this.owner = owner;
        }

        public T this[int barsAgo]
        {
            get
            {
                T value;
                values.TryGetValue(owner.CurrentBar - barsAgo, out value);
                return value;
            }
            set { values[owner.CurrentBar - barsAgo] = value; }
        }
    }
}
