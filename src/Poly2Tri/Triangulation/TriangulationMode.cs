/*
 * Kinds of triangulation input: unconstrained points, constrained input, or a polygon.
 */
namespace Poly2Tri.Triangulation
{
    public enum TriangulationMode
    {
        Unconstrained,
        Constrained,
        Polygon
    }
}
