/*
 * Reads a needle shape name, an angle, a pixel width and height, and an x/y offset from the
 * command line, builds that needle's outline with Polygon, and prints each pixel point and then
 * the bounding rectangle. The outline is maximized and rotated in unit space before it is scaled
 * to pixels and shifted.
 */
using System;
using System.Drawing;
using System.Globalization;
using DialAGauge;

/// <summary>Draws one gauge needle's pixel outline the way a gauge does, and prints it.</summary>
class Program
{
    static int Main(string[] args)
    {
        // All six arguments are read by position, so with fewer than six it prints usage and exits
        // with code 1.
        if (args.Length < 6)
        {
            Console.WriteLine("usage: Example SHAPE ANGLE WIDTH HEIGHT X Y");
            return 1;
        }
        CultureInfo invariant = CultureInfo.InvariantCulture;
        Polygon needle = new Polygon();
        needle.SelectShape(Enum.Parse<Shapes>(args[0]), null);
        needle.Maximize();
        needle.Rotate(double.Parse(args[1], invariant));
        RectangleF bounds = needle.ScaleShape(int.Parse(args[2], invariant), int.Parse(args[3], invariant));
        // The shift must follow ScaleShape, because ScaleShape rebuilds scaledVectorShape and
        // discards any earlier offset.
        needle.SetShapeCoordinates(float.Parse(args[4], invariant), float.Parse(args[5], invariant));
        foreach (PointF point in needle.scaledVectorShape)
        {
            Console.WriteLine(string.Format(invariant, "{0:0.###} {1:0.###}", point.X, point.Y));
        }
        Console.WriteLine(string.Format(invariant, "bounds {0:0.###} {1:0.###} {2:0.###} {3:0.###}",
            bounds.X, bounds.Y, bounds.Width, bounds.Height));
        return 0;
    }
}
