/*
 * Draws a box of eight equal steps on the price panel, each RangeSize ticks tall, and tracks a
 * white, green or red breakout state that colors the box's mid line. On each closed primary bar
 * after the warm-up, OnBarUpdate shifts the box when the bar breaks above its top or below its
 * bottom; otherwise it keeps the stored top and bottom. It then rewrites all nine level series
 * from them. The state checks read those fresh levels, and the mid-line slope flag is updated
 * after them, so a transition uses the slope from earlier bars. The mid line of a second
 * tick-range indicator is saved in a private series and shaded against this mid line as one
 * region.
 */
#region Using declarations
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Gui;
using NinjaTrader.Gui.Chart;
using NinjaTrader.NinjaScript.Indicators;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.DrawingTools;
using NinjaTrader.Data;
using NinjaTrader.Gui.Tools;
#endregion

//This namespace holds Indicators in this folder and is required. Do not change it. 
namespace NinjaTrader.NinjaScript.Indicators.OBVIVAN
{
    /// <summary>
    /// Outputs are the nine level series exposed below. The breakout state lives in the three
    /// public flags, which persist from bar to bar, so the whole history must be processed in
    /// order.
    /// </summary>
    public class TaldaTec : Indicator
    {
        #region Variables
        /// <summary>
        /// Holds, bar by bar, the mid line of the trend-sized range indicator, because Draw.Region
        /// needs a series rather than a single value.
        /// </summary>
        private NinjaTrader.NinjaScript.Series<double> trendMidRange;
        /// <summary>
        /// Top of the box, carried between bars. The bottom is always kept 8 × nRangeSize ticks
        /// below it.
        /// </summary>
        private double dHigh = 0; 
        private double dLow = 0; 
        private double dMidRangeIndicator = 0; 
        public bool bGreenActivated = false; 
        public bool bRedActivated = false; 
        /// <summary>
        /// Neutral state. Only white can move to green or red, so the indicator starts here.
        /// </summary>
        public bool bWhiteActivated = true; 

        private double dHigh0;
        private double dHigh1;
        private double dLow0;
        private double dLow1;

        private bool bLowUp = false;
        private bool bHighUp = false;
        private bool bMidbandUpTrend = false;
        #endregion

        protected override void OnStateChange()
        {
            if (State == NinjaTrader.NinjaScript.State.SetDefaults)
            {
                // Designer defaults. They are applied before any user settings are loaded.
                Description									= @"Enter the description for your new custom Indicator here.";
                Name										= "TaldaTec";
                Calculate									= NinjaTrader.NinjaScript.Calculate.OnBarClose;
                IsOverlay									= true;
                DisplayInDataBox							= false;
                DrawOnPricePanel							= true;
                PaintPriceMarkers							= true;
                ScaleJustification							= NinjaTrader.Gui.Chart.ScaleJustification.Right;
                ArePlotsConfigurable = false;
                IsAutoScale = false;
                IsSuspendedWhileInactive                = true;

                // Plot order fixes the Values indexes used by the series properties below: 0
                // TopRange, 1 LowRange, 2 MidRange, 3 UpperRange, 4 LowerRange, 5 UpperMid, 6
                // LowerMid, 7 UpperHalf, 8 LowerHalf.
                AddPlot(new Stroke(Brushes.Transparent, 0), PlotStyle.Line, "TopRange" );
                AddPlot(new Stroke(Brushes.Transparent, 0), PlotStyle.Line, "LowRange" );
                // MidRange has a transparent base brush. It only becomes visible through the
                // per-bar PlotBrushes[2] colors set in OnBarUpdate.
                AddPlot(new Stroke(Brushes.Transparent, DashStyleHelper.Dash, 6), PlotStyle.Line, "MidRange" );
                AddPlot(new Stroke(Brushes.Transparent, 0), PlotStyle.Line, "UpperRange" );
                AddPlot(new Stroke(Brushes.Transparent, 0), PlotStyle.Line, "LowerRange" );
                AddPlot(new Stroke(Brushes.Transparent, 0), PlotStyle.Line, "UpperMid" );
                AddPlot(new Stroke(Brushes.Transparent, 0), PlotStyle.Line, "LowerMid" );
                AddPlot(new Stroke(Brushes.Green, 3), PlotStyle.Line, "UpperHalf" );
                AddPlot(new Stroke(Brushes.Red, 3), PlotStyle.Line, "LowerHalf" );

				const string vendorCode = "YOUR_VENDOR_CODE";
   				const string vendor = "YOUR_VENDOR_NAME";
    			const string email = "register@vendor.example";
				const string website = "https://www.vendor.example";
				// Registers the license check with the vendor details declared just above.
				VendorLicense(vendor, vendorCode, website, email, null);
				
            }
            else if (State == NinjaTrader.NinjaScript.State.Configure)
			{
				Name = "";


				
				// Only the UpperHalf and LowerHalf plots can be made visible. When DisplayLines is
				// off they are set to transparent, but their values are still written.
				if (bDisplayLines)
                {
                    Plots[0].Brush = Brushes.Transparent;
                    Plots[7].Brush = UpperRegionLineColor;
                    Plots[8].Brush = LowerRegionLineColor;
                } else
                {
                    Plots[0].Brush = Brushes.Transparent;
                    Plots[7].Brush = Brushes.Transparent;
                    Plots[8].Brush = Brushes.Transparent;
                }
  
				
                // Adds a one-tick secondary series. Its updates arrive with BarsInProgress 1, and
                // both guards in OnBarUpdate skip them.
                AddDataSeries(BarsPeriodType.Tick, 1);
            } else if (State == NinjaTrader.NinjaScript.State.DataLoaded)
            {
				// Uses infinite lookback so the region drawn from the first bar can still read old
				// values of this series.
				trendMidRange					= new NinjaTrader.NinjaScript.Series<double>(this, MaximumBarsLookBack.Infinite);

            }
        }

        protected override void OnBarUpdate()
        {
            // Warm-up: primary bars before index 21 produce no levels.
            if (BarsInProgress == 0 && CurrentBars[0] < 21)
            {
				return;
			}
            // Levels are recomputed once per primary bar, at its close, so live bars read the same
            // complete High, Low and Close as historical bars.
            if (BarsInProgress == 0 && IsFirstTickOfBar)
            {
                if (CurrentBar < 16)
                {
                    return;
                }
                // Seeds the box from the swing-high value of a Swing(5) indicator, read 5 bars
                // back. The top sits at that swing high and the bottom sits 8 × nRangeSize ticks
                // below it.
                if (CurrentBar == 16)
                {

                    dHigh = Swing(5).SwingHigh[5];
                    dLow = Swing(5).SwingHigh[5]  - ( 8 * nRangeSize * (TickSize));
                    TopRange[0] = Swing(5).SwingHigh[5];
                    UpperRange[0] = dHigh - (nRangeSize * (TickSize) );
                    UpperMid[0] = dHigh - (3 * (nRangeSize * TickSize) ) ;
                    MidRange[0] = dHigh - (4 * (nRangeSize * TickSize) ) ;
                    LowerMid[0] = dLow + (3 * (nRangeSize * TickSize) ) ;
                    LowerHalf[0] = dLow + (2 * (nRangeSize * TickSize) ) ;
                    UpperHalf[0] = dHigh - (2 * (nRangeSize * TickSize) ) ;
                    LowerRange[0] = dLow + (nRangeSize * (TickSize) );
                    LowRange[0] = Swing(5).SwingHigh[5] - (8 * nRangeSize * (TickSize));

                }
                else
                {

						// Breakout above the box: the new High becomes the top and the whole box
						// moves up to it. For example, with nRangeSize 6 and TickSize 0.25, one
						// step is 1.5 points. A High of 100 gives UpperRange 98.5, UpperHalf 97,
						// UpperMid 95.5, MidRange 94, LowerMid 92.5, LowerHalf 91, LowerRange 89.5
						// and LowRange 88.
						if (dHigh < High[0])
						{
							TopRange[0] = High[0];
							dHigh = High[0];
							dLow = High[0]  - ( 8 * nRangeSize * (TickSize));
							LowRange[0] = High[0] - (8 * nRangeSize * (TickSize));
							MidRange[0] = dHigh - (4 * (nRangeSize * TickSize) ) ;
							UpperRange[0] = dHigh - (nRangeSize * (TickSize) );
							LowerRange[0] = dLow + (nRangeSize * (TickSize) );
							UpperMid[0] = dHigh - (3 * (nRangeSize * TickSize) ) ;
							LowerMid[0] = dLow + (3 * (nRangeSize * TickSize) ) ;
							LowerHalf[0] = dLow + (2 * (nRangeSize * TickSize) ) ;
							UpperHalf[0] = dHigh - (2 * (nRangeSize * TickSize) ) ;
						}
						else if (dLow > Low[0])
						{
							dLow = Low[0];
							LowRange[0] = Low[0];
							TopRange[0] = Low[0] + ( 8 * nRangeSize * (TickSize));
							dHigh = Low[0] + ( 8 * nRangeSize * (TickSize));
							MidRange[0] = dLow + (4 * (nRangeSize * TickSize) ) ;
							UpperRange[0] = dHigh - (nRangeSize * (TickSize) );
							LowerRange[0] = dLow + (nRangeSize * (TickSize) );
							UpperMid[0] = dHigh - (3 * (nRangeSize * TickSize) ) ;
							LowerMid[0] = dLow + (3 * (nRangeSize * TickSize) ) ;
							LowerHalf[0] = dLow + (2 * (nRangeSize * TickSize) ) ;
							UpperHalf[0] = dHigh - (2 * (nRangeSize * TickSize) ) ;


						}
						else
						{
							// No breakout: the stored top and bottom are copied forward so every
							// level series has a value on every bar.
							TopRange[0] = dHigh;
							LowRange[0] = dLow;
							MidRange[0] = dHigh - (4 * (nRangeSize * TickSize) ) ;
							UpperRange[0] = dHigh - (nRangeSize * (TickSize) );
							LowerRange[0] = dLow + (nRangeSize * (TickSize) );
							UpperMid[0] = dHigh - (3 * (nRangeSize * TickSize) ) ;
							LowerMid[0] = dLow + (3 * (nRangeSize * TickSize) ) ;
							LowerHalf[0] = dLow + (2 * (nRangeSize * TickSize) ) ;
							UpperHalf[0] = dHigh - (2 * (nRangeSize * TickSize) ) ;
						}
						// The cloud's second edge is refreshed on every bar, breakout bars included.
						trendMidRange[0] = OBVIVAN_TickRange(nTrendRangeSize).MidRange[0];



						// Red exits to white once a whole bar trades at or above UpperMid, which
						// is 5 steps above the bottom.
						if (bRedActivated)
						{
							if (Low[0] >= UpperMid[0])
							{
								bRedActivated = false;
								bWhiteActivated = true;
							}
							// In the red state the mid line uses the downtrend color while the mid
							// line is falling. If it is rising, it uses the uptrend-consolidation
							// color.
							if (bDisplayMidBand)
							{
								if(!bMidbandUpTrend)
								{
									PlotBrushes[2][0] = pMidBandDownTrendColor;
								} else
								{
									PlotBrushes[2][0] = pMidBandUpTrendConsolidationColor;
								}
							}
						}

						// Green exits to white once Low reaches LowerHalf, 2 steps above the
						// bottom. The red and green blocks run before the white block, so a state
						// that falls back to white can flip again on the same bar.
						if (bGreenActivated)
						{
							if (Low[0] <= LowerHalf[0])
							{
								bGreenActivated = false;
								bWhiteActivated = true;
							}
							if (bDisplayMidBand)
							{
								if(bMidbandUpTrend)
								{
									PlotBrushes[2][0] = MidBandUpTrendColor;
								} else
								{
									PlotBrushes[2][0] = pMidBandDownTrendConsolidationColor;
								}
							}
						}
						// The entry rules depend on the slope. When the mid line is rising,
						// entering green needs the whole bar above UpperRange, but entering red
						// only needs a Close below LowerRange. When it is falling, green only
						// needs a Close above UpperRange, while red needs the whole bar below
						// LowerRange.
						if (bWhiteActivated)
						{
							if (Low[0] > UpperRange[0] && bMidbandUpTrend)
							{
								bWhiteActivated = false;
								bGreenActivated = true;
							}
							if (Close[0] > UpperRange[0] && !bMidbandUpTrend)
							{
								bWhiteActivated = false;
								bGreenActivated = true;
							}
							if (Close[0] < LowerRange[0] && bMidbandUpTrend)
							{
								bRedActivated = true;
								bWhiteActivated = false;
							}
							if (High[0] < LowerRange[0] && !bMidbandUpTrend)
							{
								bRedActivated = true;
								bWhiteActivated = false;
							}
							// When several state blocks run on one bar, this is the last
							// PlotBrushes[2] assignment, so its color is the one shown.
							if (bDisplayMidBand)
							{
								if(bMidbandUpTrend)
								{
									PlotBrushes[2][0] = pMidBandUpTrendConsolidationColor;
								} else
								{
									PlotBrushes[2][0] = pMidBandDownTrendConsolidationColor;
								}
							}
						}
						
					    if (BarsInProgress == 0 ) {
							// Slope of the mid line. It only changes when a breakout shifts the
							// box. If MidRange equals the previous value, the flag keeps its last
							// setting.
							if (MidRange[0] > MidRange[1])
							{
								bMidbandUpTrend = true;
							} else if (MidRange[0] < MidRange[1])
							{
								bMidbandUpTrend = false;
							}
							// Only positive values of the second mid line are shaded.
							if (trendMidRange[0] > 0 ) {
								// The fixed tag replaces the same region on each bar. It spans
								// from the current bar back to the first bar, filling between
								// MidRange and the trend mid line with the cloud brush and
								// opacity.
								Draw.Region(this, "tickCloud", 0, CurrentBar, MidRange, trendMidRange, pCloudColor, pCloudColor, nCloudOpacity);
							}
			
						}
                }

            }
        }



        #region Properties

		[Display(ResourceType = typeof(Custom.Resource), Name = "Display Region Lines", GroupName = "Mid Band", Order = 0)]
		public bool DisplayLines
		{ get{ return bDisplayLines; } set{ bDisplayLines = value; } }
		/// <summary>
		/// Backs DisplayLines. It is read only in Configure, so a change takes effect when the
		/// indicator is reconfigured.
		/// </summary>
		private bool bDisplayLines;

        /// <summary>
        /// Brushes cannot be written to XML directly. Each color is therefore marked XmlIgnore and
        /// saved through a hidden string property that converts it with Serialize.
        /// </summary>
        [XmlIgnore]
        [Display(ResourceType = typeof(Custom.Resource), Name = "Upper Region Color", GroupName = "Mid Band", Order = 1)]
		public Brush UpperRegionLineColor
                {
                        get { return pUpperRegionLineColor; }
                         set { pUpperRegionLineColor = value; }
                }

		private Brush pUpperRegionLineColor = Brushes.Green;
        /// <summary>
        /// Hidden string twin of UpperRegionLineColor that saves and restores the brush in
        /// workspaces and templates.
        /// </summary>
        [Browsable(false)]
        public string pUpperRegionLineColorSerialize
        {
        	get { return Serialize.BrushToString(pUpperRegionLineColor); }
            set { pUpperRegionLineColor = Serialize.StringToBrush(value); }
        } 



        [XmlIgnore]
        [Display(ResourceType = typeof(Custom.Resource), Name = "Lower Region Color", GroupName = "Mid Band", Order = 2)]
		public Brush LowerRegionLineColor
                {
                        get { return pLowerRegionLineColor; }
                         set { pLowerRegionLineColor = value; }
                }

		private Brush pLowerRegionLineColor = Brushes.Red;
        [Browsable(false)]
        public string pLowerRegionLineColorSerialize
        {
        	get { return Serialize.BrushToString(pLowerRegionLineColor); }
            set { pLowerRegionLineColor = Serialize.StringToBrush(value); }
        } 

		[Display(ResourceType = typeof(Custom.Resource), Name = "Display Midband", GroupName = "Mid Band", Order = 3)]
 		public bool DisplayMidBand
		{ get{ return bDisplayMidBand; } set{ bDisplayMidBand = value; } }
		private bool bDisplayMidBand = true;

        [XmlIgnore]
        [Display(ResourceType = typeof(Custom.Resource), Name = "MidBand UpTrend Color", GroupName = "Mid Band", Order = 4)]
		public Brush MidBandUpTrendColor
                {
                        get { return pMidBandUpTrendColor; }
                         set { pMidBandUpTrendColor = value; }
                }

		private Brush pMidBandUpTrendColor = Brushes.Blue;
        [Browsable(false)]
        public string pMidBandUpTrendColorSerialize
        {
        	get { return Serialize.BrushToString(pMidBandUpTrendColor); }
            set { pMidBandUpTrendColor = Serialize.StringToBrush(value); }
        } 

        [XmlIgnore]
        [Display(ResourceType = typeof(Custom.Resource), Name = "MidBand UpTrend Consolidation Color", GroupName = "Mid Band", Order = 5)]
		public Brush MidBandUpTrendConsolidationColor
                {
                        get { return pMidBandUpTrendConsolidationColor; }
                         set { pMidBandUpTrendConsolidationColor = value; }
                }
		
		private Brush pMidBandUpTrendConsolidationColor = Brushes.GreenYellow;
        [Browsable(false)]
        public string pMidBandUpTrendConsolidationColorSerialize
        {
        	get { return Serialize.BrushToString(pMidBandUpTrendConsolidationColor); }
            set { pMidBandUpTrendConsolidationColor = Serialize.StringToBrush(value); }
        } 

        [XmlIgnore]
        [Display(ResourceType = typeof(Custom.Resource), Name = "MidBand DownTrend Color", GroupName = "Mid Band", Order = 6)]
		public Brush MidBandDownTrendColor
                {
                        get { return pMidBandDownTrendColor; }
                         set { pMidBandDownTrendColor = value; }
                }

		private Brush pMidBandDownTrendColor = Brushes.Red;
        [Browsable(false)]
        public string pMidBandDownTrendColorSerialize
        {
        	get { return Serialize.BrushToString(pMidBandDownTrendColor); }
            set { pMidBandDownTrendColor = Serialize.StringToBrush(value); }
        } 

        [XmlIgnore]
        [Display(ResourceType = typeof(Custom.Resource), Name = "MidBand DownTrend Consolidation Color", GroupName = "Mid Band", Order = 7)]
		public Brush MidBandDownTrendConsolidationColor
                {
                        get { return pMidBandDownTrendConsolidationColor; }
                         set { pMidBandDownTrendConsolidationColor = value; }
                }
		
		private Brush pMidBandDownTrendConsolidationColor = Brushes.Salmon;
        [Browsable(false)]
        public string pMidBandDownTrendConsolidationColorSerialize
        {
        	get { return Serialize.BrushToString(pMidBandDownTrendConsolidationColor); }
            set { pMidBandDownTrendConsolidationColor = Serialize.StringToBrush(value); }
        } 


        /// <summary>
        /// Values index 0, plotted with a transparent brush. It is exposed so other scripts can
        /// read the box's top.
        /// </summary>
        [XmlIgnore()]
        [Browsable(false)]
        public Series<double> TopRange
        {
            get { return Values[0]; }
        }

        [XmlIgnore()]
        [Browsable(false)]
        public Series<double> LowRange
        {
            get { return Values[1]; }
        }

        [XmlIgnore()]
        [Browsable(false)]
        public Series<double> MidRange
        {
            get { return Values[2]; }
        }

        [XmlIgnore()]
        [Browsable(false)]
        public Series<double> UpperRange
        {
            get { return Values[3]; }
        }

        [XmlIgnore()]
        [Browsable(false)]
        public Series<double> LowerRange
        {
            get { return Values[4]; }
        }

        [XmlIgnore()]
        [Browsable(false)]
        public Series<double> UpperMid
        {
            get { return Values[5]; }
        }

        [XmlIgnore()]
        [Browsable(false)]
        public Series<double> LowerMid
        {
            get { return Values[6]; }
        }

        [XmlIgnore()]
        [Browsable(false)]
        public Series<double> UpperHalf
        {
            get { return Values[7]; }
        }

        [XmlIgnore()]
        [Browsable(false)]
        public Series<double> LowerHalf
        {
            get { return Values[8]; }
        }


		/// <summary>
		/// One step of the box, in ticks. Values below 1 become 1, so the box is always at least 8
		/// ticks tall.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), Name = "Range Size", GroupName = "Range", Order = 3)]
		public int RangeSize
		{ get{ return nRangeSize; } set{ nRangeSize = Math.Max(1, value); } }
		
		
		
		private int nRangeSize = 6;

		/// <summary>
		/// Range size passed to the second tick-range indicator whose mid line forms the cloud's
		/// other edge. Values below 1 become 1.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), Name = " Trend Range Size", GroupName = "Range", Order = 3)]
		public int RangeSize1
		{ get{ return nTrendRangeSize; } set{ nTrendRangeSize = Math.Max(1, value); } }
		
		private int nTrendRangeSize = 15;

        
        [XmlIgnore]
        [Display(ResourceType = typeof(Custom.Resource), Name = "Cloud Color", GroupName = "Cloud", Order = 0)]
		public Brush CloudColor
                {
                        get { return pCloudColor; }
                         set { pCloudColor = value; }
                }

		private Brush pCloudColor = Brushes.SlateBlue;
        [Browsable(false)]
        public string pCloudColorSerialize
        {
        	get { return Serialize.BrushToString(pCloudColor); }
            set { pCloudColor = Serialize.StringToBrush(value); }
        } 

		/// <summary>
		/// Opacity passed to Draw.Region. Values below 1 become 1.
		/// </summary>
		[Display(ResourceType = typeof(Custom.Resource), Name = "Cloud Opacity (0-100)", GroupName = "Cloud", Order = 1)]
		public int CloudOpacity
		{ get{ return nCloudOpacity; } set{ nCloudOpacity = Math.Max(1, value); } }
		
		private int nCloudOpacity = 50;



        #endregion

    }
}
