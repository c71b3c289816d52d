// Stand-in for the maker's mathematics library (not to be had): the angle, geographic and plane
// geometry types that the contour loading uses.
namespace Solribex.Mathematics.Model.Dimensions.PlaneAngle
{
    /// <summary>An angle in degrees.</summary>
    public record ArcDegree(double Value);
}

namespace Solribex.Mathematics.Model.Geographic
{
    using Solribex.Mathematics.Model.Dimensions.PlaneAngle;

    /// <summary>A point on the globe.</summary>
    public record Position2D(ArcDegree Latitude, ArcDegree Longitude);
}

namespace Solribex.Mathematics.Model.GeoMapping
{
    using Solribex.Mathematics.Model.Geographic;

    /// <summary>A closed outline of geographic positions.</summary>
    public record GeoPolygon2D(Position2D[] Points);
}

namespace Solribex.Mathematics.Model.Geometry.DoublePrecision
{
    public record Point2D(double X, double Y);

    public record PolyLine2D(Point2D[] Points);

    /// <summary>One ring of a polygon.</summary>
    public record Polygon2D(PolyLine2D PolyLine2D);
}
