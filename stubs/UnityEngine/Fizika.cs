// Stand-in for Unity's engine: Screen, an orthographic Camera, Ray, RaycastHit, Physics.Raycast and box colliders.
namespace UnityEngine {

	public static class Screen {
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
	}

	// Looks along +z; the view is 2 * orthographicSize high around the camera's x,y.
	public class Camera : Behaviour {
		public float orthographicSize = 5;

		public static Camera main {
			get {
				Camera prva = null;
				foreach (GameObject go in Motor.objekti) {
					Camera c = go.GetComponent<Camera>();
					if (c == null || !c.enabled || !go.activeInHierarchy) continue;
					if (go.name == "Main Camera") return c;
					if (prva == null) prva = c;
				}
				return prva;
			}
		}

		float Jedinica { get { return 2 * orthographicSize / Screen.height; } }

		public Vector3 ScreenToWorldPoint(Vector3 p) {
			Vector3 c = transform.position;
			return new Vector3(c.x + (p.x - Screen.width / 2f) * Jedinica, c.y + (p.y - Screen.height / 2f) * Jedinica, c.z + p.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 p) {
			Vector3 c = transform.position;
			return new Vector3((p.x - c.x) / Jedinica + Screen.width / 2f, (p.y - c.y) / Jedinica + Screen.height / 2f, p.z - c.z);
		}

		public Ray ScreenPointToRay(Vector3 p) { return new Ray(ScreenToWorldPoint(new Vector3(p.x, p.y, 0)), Vector3.forward); }
	}

	public struct Ray {
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction) {
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit {
		public Collider collider;
		public float distance;

		public Transform transform { get { return collider == null ? null : collider.transform; } }
	}

	// A box of size x,y around the object's world position; z plays no part but for the distance.
	public class Collider : Component {
		public bool enabled = true;
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public static class Physics {
		// The nearest enabled collider of an active object that holds the ray's x,y, along +z.
		public static bool Raycast(Ray ray, out RaycastHit hit, float distance) {
			hit = default(RaycastHit);
			foreach (GameObject go in Motor.objekti) {
				if (!go.activeInHierarchy) continue;
				Vector3 p = go.transform.position;
				float d = p.z - ray.origin.z;
				foreach (Component k in go.komponente)
					if (k is Collider c && c.enabled && d >= 0 && d <= distance && (hit.collider == null || d < hit.distance)
						&& Mathf.Abs(ray.origin.x - p.x) <= c.size.x / 2 && Mathf.Abs(ray.origin.y - p.y) <= c.size.y / 2)
						hit = new RaycastHit { collider = c, distance = d };
			}
			return hit.collider != null;
		}
	}
}
