// Stands in for NinjaTrader 8: the resource class that Display attributes name, and a namespace
// that the files import without using anything from it.
namespace NinjaTrader.Custom
{
    public class Resource
    {
    }
}

namespace NinjaTrader.Core.FloatingPoint
{
}
