// Stands in for NinjaTrader 8: the Indicator base class, with the part of the host that drives it.
#region Using declarations
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using NinjaTrader.Cbi;
using NinjaTrader.Data;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using NinjaTrader.NinjaScript.DrawingTools;
#endregion

namespace NinjaTrader.NinjaScript.Indicators
{
    /// <summary>
    /// The host moves an indicator through its states with SetState and, after adding bars to Bars,
    /// calls Update, which runs OnBarUpdate once for each bar not yet processed, as NinjaTrader does
    /// for historical bars. Only the primary series has bars.
    /// </summary>
    public partial class Indicator
    {
        private readonly List<Indicator> children = new List<Indicator>();

        public Indicator()
        {
            High = new Series<double>(this, MaximumBarsLookBack.Infinite);
            Low = new Series<double>(this, MaximumBarsLookBack.Infinite);
            Close = new Series<double>(this, MaximumBarsLookBack.Infinite);
            SetState(State.SetDefaults);
        }

        public string Description { get; set; }
        public string Name { get; set; }
        public Calculate Calculate { get; set; }
        public bool IsOverlay { get; set; }
        public bool DisplayInDataBox { get; set; }
        public bool DrawOnPricePanel { get; set; }
        public bool PaintPriceMarkers { get; set; }
        public ScaleJustification ScaleJustification { get; set; }
        public bool ArePlotsConfigurable { get; set; }
        public bool IsAutoScale { get; set; }
        public bool IsSuspendedWhileInactive { get; set; }

        public State State { get; private set; }
        public Bars Bars { get; set; } = new Bars();
        public double TickSize { get; set; }
        public int CurrentBar { get; private set; } = -1;
        public List<int> CurrentBars { get; } = new List<int> { -1 };
        public int BarsInProgress { get { return 0; } }
        public bool IsFirstTickOfBar { get { return true; } }
        public Series<double> High { get; private set; }
        public Series<double> Low { get; private set; }
        public Series<double> Close { get; private set; }

        public List<Plot> Plots { get; } = new List<Plot>();
        public List<Series<double>> Values { get; } = new List<Series<double>>();
        public List<Series<Brush>> PlotBrushes { get; } = new List<Series<Brush>>();
        public Dictionary<string, Region> DrawObjects { get; } = new Dictionary<string, Region>();

        /// <summary>
        /// What the licence server answered to VendorLicense when it refused; null where no
        /// VendorLicense call was made.
        /// </summary>
        public string LicenseRefusal { get; private set; }

        public void SetState(State state)
        {
            State = state;
            OnStateChange();
        }

        public void Update()
        {
            UpdateTo(Bars.Count - 1);
        }

        protected virtual void OnStateChange()
        {
        }

        protected virtual void OnBarUpdate()
        {
        }

        protected void AddDataSeries(BarsPeriodType barsPeriodType, int barsPeriodValue)
        {
            CurrentBars.Add(-1);
        }

        protected void AddPlot(Stroke stroke, PlotStyle plotStyle, string name)
        {
            Plots.Add(new Plot { Brush = stroke.Brush });
            Values.Add(new Series<double>(this, MaximumBarsLookBack.Infinite));
            PlotBrushes.Add(new Series<Brush>(this, MaximumBarsLookBack.Infinite));
        }

        protected void VendorLicense(string vendorName, string productName, string url, string email, Func<bool> customLicenseCheck)
        {
            if (!LicenseServer.IsLicensed(vendorName, productName))
                LicenseRefusal = "the licence server refused " + productName + " by " + vendorName + "; contact " + email;
        }

        /// <summary>
        /// Returns the child made with the same parameters, or else the one that create makes, on
        /// this indicator's bars; either way brought up to this indicator's CurrentBar.
        /// </summary>
        protected T CacheIndicator<T>(Func<T, bool> sameParameters, Func<T> create) where T : Indicator
        {
            T child = children.OfType<T>().FirstOrDefault(sameParameters);
            if (child == null)
            {
                child = create();
                child.Bars = Bars;
                child.TickSize = TickSize;
                child.SetState(State.Configure);
                child.SetState(State.DataLoaded);
                children.Add(child);
            }
            child.UpdateTo(CurrentBar);
            return child;
        }

        private void UpdateTo(int lastBar)
        {
            for (int bar = CurrentBar + 1; bar <= lastBar; bar++)
            {
                CurrentBar = bar;
                CurrentBars[0] = bar;
                High[0] = Bars.GetHigh(bar);
                Low[0] = Bars.GetLow(bar);
                Close[0] = Bars.GetClose(bar);
                OnBarUpdate();
            }
        }
    }
}
