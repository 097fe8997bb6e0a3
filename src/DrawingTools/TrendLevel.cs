#region Using declarations
using System.ComponentModel.DataAnnotations;
using System.Windows.Media;
using System.Xml.Serialization;
using NinjaTrader.Cbi;
using NinjaTrader.Core.FloatingPoint;
using NinjaTrader.Gui.Chart;
using NinjaTrader.Gui.Tools;
using NinjaTrader.NinjaScript;
using NinjaTrader.Data;
#endregion

//This namespace holds Drawing tools in this folder and is required. Do not change it. 
namespace NinjaTrader.NinjaScript.DrawingTools
{
    /// <summary>
    /// Adds no members of its own; it exists so a PriceLevel can be placed under this separate type
    /// name.
    /// </summary>
    public class TrendLevel : PriceLevel
	{
				
        public TrendLevel()
		{
			
		}
	}
	
	
}
