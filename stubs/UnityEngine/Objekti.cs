// Stand-in for Unity's engine: Object, GameObject, Component, Behaviour, MonoBehaviour and Transform.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		internal bool unisten;
		string ime;

		public virtual string name { get { return ime; } set { ime = value; } }

		// Unity destroys at the end of the frame; a destroyed object compares equal to null.
		public static void Destroy(Object o) { if (o != null) Motor.zaBrisanje.Add(o); }
		public static void DestroyImmediate(Object o) { Motor.Unisti(o); }

		public static void DontDestroyOnLoad(Object o) {
			GameObject go = o is Component k ? k.gameObject : o as GameObject;
			if (go != null) go.sacuvan = true;
		}

		public static bool operator ==(Object a, Object b) {
			bool bezA = (object)a == null || a.unisten, bezB = (object)b == null || b.unisten;
			return bezA || bezB ? bezA && bezB : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return ReferenceEquals(this, o); }
		public override int GetHashCode() { return base.GetHashCode(); }
	}

	public sealed class GameObject : Object {
		internal readonly List<Component> komponente = new List<Component>();
		internal bool sacuvan, aktivan = true;

		public GameObject(string name) {
			this.name = name;
			transform = new Transform { go = this };
			komponente.Add(transform);
			Motor.objekti.Add(this);
		}

		public Transform transform { get; }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return aktivan; } }
		public bool activeInHierarchy { get { return aktivan && (transform.roditelj == null || transform.roditelj.gameObject.activeInHierarchy); } }

		public void SetActive(bool v) {
			if (aktivan == v) return;
			aktivan = v;
			Motor.Osvezi(this);
		}

		// Finds an active object by name, as Unity does.
		public static GameObject Find(string ime) {
			// A name holding '/' is compared whole here, while Unity reads it as a path through
			// the hierarchy.
			foreach (GameObject go in Motor.objekti)
				if (go.name == ime && go.activeInHierarchy) return go;
			return null;
		}

		public T GetComponent<T>() {
			foreach (Component k in komponente)
				if (k is T t) return t;
			return default(T);
		}

		// A MonoBehaviour added to an awake active object gets Awake and OnEnable at once.
		public T AddComponent<T>() where T : Component {
			T k = (T)Activator.CreateInstance(typeof(T), true);
			k.go = this;
			komponente.Add(k);
			if (k is MonoBehaviour b) Motor.Osvezi(b);
			return k;
		}

		public void SendMessage(string ime) { SendMessage(ime, null, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string ime, object arg) { SendMessage(ime, arg, SendMessageOptions.RequireReceiver); }
		public void SendMessage(string ime, SendMessageOptions opcije) { SendMessage(ime, null, opcije); }

		// Calls the method (public or private, 0 or 1 parameter) on every MonoBehaviour of an active object.
		public void SendMessage(string ime, object arg, SendMessageOptions opcije) {
			bool primljeno = false;
			if (activeInHierarchy)
				foreach (Component k in komponente.ToArray()) {
					if (!(k is MonoBehaviour b) || b.unisten) continue;
					MethodInfo m = arg != null ? Motor.Metod(b.GetType(), ime, 1) ?? Motor.Metod(b.GetType(), ime, 0)
						: Motor.Metod(b.GetType(), ime, 0) ?? Motor.Metod(b.GetType(), ime, 1);
					if (m == null) continue;
					primljeno = true;
					Motor.Zovi(b, m, m.GetParameters().Length == 1 ? new[] { arg } : null);
				}
			if (!primljeno && opcije == SendMessageOptions.RequireReceiver) Motor.Greska("greska: SendMessage " + ime + " has no receiver");
		}
	}

	public class Component : Object {
		internal GameObject go;

		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }
		public override string name { get { return go.name; } set { go.name = value; } }
		public T GetComponent<T>() { return go.GetComponent<T>(); }
		public void SendMessage(string ime) { go.SendMessage(ime); }
		public void SendMessage(string ime, object arg) { go.SendMessage(ime, arg); }
	}

	public class Behaviour : Component {
		bool ukljucen = true;

		public bool enabled {
			get { return ukljucen; }
			set {
				if (ukljucen == value) return;
				ukljucen = value;
				if (this is MonoBehaviour b) Motor.Osvezi(b);
			}
		}
	}

	public class MonoBehaviour : Behaviour {
		internal bool probudjen, omogucen, startovan;

		/// <summary>
		/// Returns nothing, unlike Unity's StartCoroutine, which returns a Coroutine that can be
		/// yielded on or passed to StopCoroutine.
		/// </summary>
		public void StartCoroutine(IEnumerator telo) { Motor.Pokreni(this, telo, null); }

		public void StartCoroutine(string ime) {
			MethodInfo m = Motor.Metod(GetType(), ime, 0);
			if (m == null) Motor.Greska("greska: " + GetType().Name + ".StartCoroutine: no coroutine " + ime);
			else Motor.Pokreni(this, Motor.Zovi(this, m, null) as IEnumerator, ime);
		}

		public void StopCoroutine(string ime) { Motor.Zaustavi(this, ime); }
	}

	// Only position adds up along the parents; rotation and scale take no part.
	public class Transform : Component, IEnumerable {
		internal Transform roditelj;
		internal readonly List<Transform> deca = new List<Transform>();

		public Vector3 localPosition { get; set; }
		public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

		public Vector3 position {
			get { return roditelj == null ? localPosition : roditelj.position + localPosition; }
			set { localPosition = roditelj == null ? value : value - roditelj.position; }
		}

		public Transform parent {
			get { return roditelj; }
			set {
				Vector3 svet = position;
				if (roditelj != null) roditelj.deca.Remove(this);
				roditelj = value;
				if (value != null) value.deca.Add(this);
				position = svet;
				Motor.Osvezi(gameObject);
			}
		}

		public int childCount { get { return deca.Count; } }
		public Transform GetChild(int i) { return deca[i]; }
		public void Translate(float x, float y, float z) { localPosition += new Vector3(x, y, z); }
		public IEnumerator GetEnumerator() { return deca.ToArray().GetEnumerator(); }
	}
}
