// Stands in for NinjaTrader 8's vendor licence server. It always refuses: nothing here grants a
// licence.
namespace NinjaTrader.Cbi
{
    public static class LicenseServer
    {
        public static bool IsLicensed(string vendorName, string productName)
        {
            return false;
        }
    }
}
