/*
 * Creates game objects the way the scene builders need them: each is optionally parented, placed
 * at an x, y offset, and returned either as the object or as the component added to it. Buttons,
 * texts and sound sources are all made through Objekat, so they follow its parenting and placement
 * rules.
 */
using UnityEngine;

/// <summary>
/// The start's helpers for building scenes in code, as the editor would lay them out.
/// </summary>
static class Alati {

	public static GameObject Objekat(string ime, GameObject roditelj = null, float x = 0, float y = 0)
	{
		GameObject go = new GameObject(ime);
		if(roditelj != null)
		{
			go.transform.parent = roditelj.transform;
		}
		// This is set after parenting, so x and y are relative to the parent. With no parent they
		// are world coordinates.
		go.transform.localPosition = new Vector3(x, y, 0);
		return go;
	}

	public static GameObject Dugme(string ime, GameObject roditelj, float x, float y)
	{
		GameObject go = Objekat(ime, roditelj, x, y);
		// The Collider is what makes an object a button. Program picks tap targets and lists
		// buttons only among objects with an enabled Collider.
		go.AddComponent<Collider>();
		go.AddComponent<Animation>();
		go.AddComponent<Renderer>();
		return go;
	}

	public static TextMesh Tekst(string ime, GameObject roditelj, float x = 0, float y = 0, string tekst = "")
	{
		GameObject go = Objekat(ime, roditelj, x, y);
		go.AddComponent<Renderer>();
		TextMesh tm = go.AddComponent<TextMesh>();
		tm.text = tekst;
		return tm;
	}

	public static AudioSource Zvuk(string ime, GameObject roditelj)
	{
		return Objekat(ime, roditelj).AddComponent<AudioSource>();
	}

	public static T Dodaj<T>(GameObject go) where T : Component
	{
		return go.AddComponent<T>();
	}

	public static Camera Kamera()
	{
		GameObject go = new GameObject("Main Camera");
		go.transform.position = new Vector3(0, 0, -10);
		Camera kamera = go.AddComponent<Camera>();
		kamera.orthographicSize = 5;
		return kamera;
	}
}
