// Stand-in for the Poly2Tri library: the types that src/Poly2Tri names; no member of them is called.
namespace Poly2Tri.Triangulation {
	public class TriangulationPoint { }
	public class TriangulationContext { }
}

namespace Poly2Tri.Triangulation.Delaunay {
	public class DelaunayTriangle { }
}
