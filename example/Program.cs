// Does NinjaTrader 8's part for one chart with TaldaTec: creates it, moves it through its states,
// feeds it the bars of a NinjaTrader text export one at a time and prints what it computed.
#region Using declarations
using System;
using System.Globalization;
using System.IO;
using NinjaTrader.NinjaScript;
using NinjaTrader.NinjaScript.Indicators.OBVIVAN;
#endregion

namespace Example
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            TaldaTec taldaTec = new TaldaTec();
            if (taldaTec.LicenseRefusal != null)
            {
                Console.WriteLine("TaldaTec is not licensed: " + taldaTec.LicenseRefusal);
                return 1;
            }

            taldaTec.TickSize = 0.25;
            taldaTec.SetState(State.Configure);
            taldaTec.SetState(State.DataLoaded);
            // yyyyMMdd HHmmss;open;high;low;close;volume
            foreach (string line in File.ReadLines(args[0]))
            {
                string[] fields = line.Split(';');
                taldaTec.Bars.Add(double.Parse(fields[2], CultureInfo.InvariantCulture), double.Parse(fields[3], CultureInfo.InvariantCulture), double.Parse(fields[4], CultureInfo.InvariantCulture));
                taldaTec.Update();
                string state = (taldaTec.bGreenActivated ? "green" : "") + (taldaTec.bRedActivated ? "red" : "") + (taldaTec.bWhiteActivated ? "white" : "");
                Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "bar {0}: top {1} mid {2} low {3} mid brush {4} state {5} cloud {6}",
                    taldaTec.CurrentBar, taldaTec.TopRange[0], taldaTec.MidRange[0], taldaTec.LowRange[0], taldaTec.PlotBrushes[2][0], state, taldaTec.DrawObjects.ContainsKey("tickCloud")));
            }
            return 0;
        }
    }
}
