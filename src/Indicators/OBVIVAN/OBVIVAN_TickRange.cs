#region Using declarations
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.Gui;
using NinjaTrader.NinjaScript;
#endregion

//This namespace holds Indicators in this folder and is required. Do not change it. 
namespace NinjaTrader.NinjaScript.Indicators.OBVIVAN
{
    /// <summary>
    /// Keeps a zone 8 range units tall, a unit being RangeSize ticks, and plots its middle.
    /// </summary>
    public class OBVIVAN_TickRange : Indicator
    {
        #region Variables
        private double dHigh = 0; 
        private double dLow = 0; 
        #endregion

        protected override void OnStateChange()
        {
            if (State == NinjaTrader.NinjaScript.State.SetDefaults)
            {
                Description									= @"The middle of a zone 8 range units tall that follows new highs and new lows.";
                Name										= "OBVIVAN_TickRange";
                Calculate									= NinjaTrader.NinjaScript.Calculate.OnEachTick;
                IsOverlay									= true;

                AddPlot(new Stroke(Brushes.SlateBlue, 2), PlotStyle.Line, "MidRange" );

				const string vendorCode = "YOUR_VENDOR_CODE";
   				const string vendor = "YOUR_VENDOR_NAME";
    			const string email = "register@vendor.example";
				const string website = "https://www.vendor.example";
				VendorLicense(vendor, vendorCode, website, email, null);
            }
        }

        protected override void OnBarUpdate()
        {
            // A new high drags the zone up with the top on the high; else a new low drags it down
            // with the bottom on the low. Top and bottom start at 0, so the first bar sets the zone.
            if (dHigh < High[0])
            {
                dHigh = High[0];
                dLow = High[0] - (8 * nRangeSize * (TickSize));
            }
            else if (dLow > Low[0])
            {
                dLow = Low[0];
                dHigh = Low[0] + (8 * nRangeSize * (TickSize));
            }
            MidRange[0] = dHigh - (4 * (nRangeSize * TickSize) ) ;
        }

        #region Properties

		[Display(ResourceType = typeof(Custom.Resource), Name = "Range Size", GroupName = "Range", Order = 0)]
		public int RangeSize
		{ get{ return nRangeSize; } set{ nRangeSize = Math.Max(1, value); } }

		private int nRangeSize = 15;

        [XmlIgnore()]
        [Browsable(false)]
        public Series<double> MidRange
        {
            get { return Values[0]; }
        }

        #endregion

    }
}

#region NinjaScript generated code. Neither change nor remove.

namespace NinjaTrader.NinjaScript.Indicators
{
    public partial class Indicator
    {
        public OBVIVAN.OBVIVAN_TickRange OBVIVAN_TickRange(int rangeSize)
        {
            return CacheIndicator(i => i.RangeSize == rangeSize, () => new OBVIVAN.OBVIVAN_TickRange { RangeSize = rangeSize });
        }
    }
}

#endregion
