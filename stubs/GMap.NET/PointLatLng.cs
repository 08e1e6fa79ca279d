// Stand-in for GMap.NET (not served by the package registry): the points RequestViewer uses. No WPF
// here, so the tests compile this file.
namespace GMap.NET
{
    /// <summary>
    /// A geographic point in degrees.
    /// </summary>
    public struct PointLatLng
    {
        public PointLatLng(double lat, double lng)
        {
            Lat = lat;
            Lng = lng;
        }

        public double Lat { get; set; }

        public double Lng { get; set; }
    }

    /// <summary>
    /// A point in a map control's pixels.
    /// </summary>
    public struct GPoint
    {
        public GPoint(long x, long y)
        {
            X = x;
            Y = y;
        }

        public long X { get; set; }

        public long Y { get; set; }
    }
}
