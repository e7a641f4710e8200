using UnityEngine;
//bake skinned mesh in Unity easily

[ExecuteInEditMode]
public class Puppet2D_Bakedmesh : MonoBehaviour
{
	
	public SkinnedMeshRenderer skin;
	
	void Start(){
		skin = transform.GetComponent<SkinnedMeshRenderer>();
	}
	
	void Update(){
		// A fresh mesh is made each frame and destroyed at the end.
		Mesh mymesh = new Mesh();
		//Bake mesh from SkinnedMeshRenderer mesh
		skin.BakeMesh(mymesh);
		
		int i = 0;
		//move each bone to position of previous skinned mesh vertex
		foreach (Transform child in transform){
				child.localPosition = mymesh.vertices[i];
			i++;
			
			 
		}
		DestroyImmediate(mymesh);
	}
}
