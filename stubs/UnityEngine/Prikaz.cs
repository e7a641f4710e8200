// Stand-in for Unity's engine: rendering, animation and sound classes that keep what is set (AudioSource.Play prints), enums and attributes.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public class TextMesh : Component {
		public string text;
		public Font font;
	}

	public class GUIText : Behaviour {
		public string text;
	}

	public class Font : Object { }

	public class Texture : Object { }

	public class Texture2D : Texture { }

	public class Material : Object {
		public Texture mainTexture;
		public int renderQueue;
	}

	public class Renderer : Component {
		Material[] materijali = { new Material() };

		public string sortingLayerName = "Default";
		public int sortingOrder;

		/// <summary>
		/// Gives the shared array entry itself, while Unity's material getter hands back a copy for
		/// this renderer.
		/// </summary>
		public Material material { get { return materijali[0]; } set { materijali[0] = value; } }
		public Material[] materials { get { return materijali; } set { materijali = value; } }
	}

	public class Mesh : Object {
		public Vector3[] vertices = new Vector3[0];
	}

	public class SkinnedMeshRenderer : Renderer {
		public Mesh sharedMesh;

		public void BakeMesh(Mesh mesh) { mesh.vertices = sharedMesh == null ? new Vector3[0] : (Vector3[])sharedMesh.vertices.Clone(); }
	}

	// A trigger reads as a set bool, as GetBool shows it in Unity until the animation consumes it.
	public class Animator : Behaviour {
		readonly Dictionary<string, bool> parametri = new Dictionary<string, bool>();

		public float speed = 1;

		public void SetBool(string ime, bool vrednost) { parametri[ime] = vrednost; }
		public bool GetBool(string ime) { return parametri.TryGetValue(ime, out bool v) && v; }
		public void SetTrigger(string ime) { parametri[ime] = true; }
	}

	public class AnimationState {
		public float speed = 1, normalizedTime;
		public int layer;
	}

	public class Animation : Behaviour {
		readonly Dictionary<string, AnimationState> stanja = new Dictionary<string, AnimationState>();

		public AnimationState this[string ime] {
			get {
				if (!stanja.TryGetValue(ime, out AnimationState s)) stanja[ime] = s = new AnimationState();
				return s;
			}
		}

		/// <summary>
		/// Returns true for any name and creates its state, while Unity returns false when no such
		/// clip exists.
		/// </summary>
		public bool Play(string ime) {
			_ = this[ime];
			return true;
		}
	}

	public class AudioSource : Behaviour {
		public float volume = 1;

		public void Play() { Motor.Ispisi("zvuk: " + name); }
		/// <summary>
		/// Empty here, while Unity stops playback.
		/// </summary>
		public void Stop() { }
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public sealed class SerializeField : Attribute { }

	public sealed class ExecuteInEditMode : Attribute { }

	public sealed class AddComponentMenu : Attribute {
		public AddComponentMenu(string menuName) { }
	}
}
