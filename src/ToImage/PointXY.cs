/*
 * Mutable X/Y pair used as chart data; ViewModel's series reads it through the X and Y property
 * names.
 */
namespace ToImage
{
    public class PointXY
    {
        double _x;
        double _y;
        public double X { get => _x; set => _x = value; }
        public double Y { get => _y; set => _y = value; }
        public PointXY()
        {
            X = 0;
            Y = 0;
        }

        public PointXY(double x, double y)
        {
            X = x;
            Y = y;
        }
    }
}
