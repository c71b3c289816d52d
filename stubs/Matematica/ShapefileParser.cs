// Stand-in for the maker's mathematics library (not to be had): the shapefile reading, handed on to
// NetTopologySuite.IO.Esri.Shapefile.
using NetTopologySuite.Geometries;
using Solribex.Mathematics.Model.Geometry.DoublePrecision;

namespace Solribex.Mathematics.Infraestrutura.Shapefile;

public abstract record Shape;

/// <summary>A polygon record: each ring (outer or hole) of each of its parts is one polygon.</summary>
public record PolygonShape(Polygon2D[] Polygons) : Shape;

/// <summary>A record of any other geometry.</summary>
public record OtherShape(string GeometryType) : Shape;

public record ShapeMap(Shape[] Shapes);

public static class ShapefileParser
{
    /// <summary>
    /// Reads the .shp and .dbf pair. A file that can't be read ends in ArgumentOutOfRangeException.
    /// </summary>
    public static ShapeMap ReadShapeFile(Stream shapeFile, Stream dBaseFile)
    {
        try
        {
            var features = NetTopologySuite.IO.Esri.Shapefile.ReadAllFeatures(shapeFile, dBaseFile);
            return new ShapeMap(features.Select(feature => ToShape(feature.Geometry)).ToArray());
        }
        catch (Exception e) when (e is not ArgumentOutOfRangeException)
        {
            throw new ArgumentOutOfRangeException(nameof(shapeFile), e.Message);
        }
    }

    private static Shape ToShape(Geometry geometry)
    {
        var polygons = Enumerable.Range(0, geometry.NumGeometries)
            .Select(geometry.GetGeometryN)
            .OfType<Polygon>()
            .ToArray();
        if (polygons.Length == 0)
            return new OtherShape(geometry.GeometryType);

        return new PolygonShape(polygons
            .SelectMany(polygon => polygon.InteriorRings.Prepend(polygon.ExteriorRing))
            .Select(ring => new Polygon2D(new PolyLine2D(ring.Coordinates.Select(c => new Point2D(c.X, c.Y)).ToArray())))
            .ToArray());
    }
}
