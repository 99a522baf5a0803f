/*
 * Holds a material and a MeshHolder asset for one character part; GetSkinnedMeshRenderer
 * instantiates a new copy of the mesh object on each call and gives it the material as its shared
 * material.
 */
using UnityEngine;

public class CharacterElement
{
	public Material material;
	public MeshHolder meshHolder;

	public CharacterElement ()
	{
		Reset ();
	}

	public void Reset ()
	{
		material = null;
		meshHolder = null;
	}

	public void LoadMeshAsset (Object mesh)
	{
		// An object that is not a MeshHolder leaves meshHolder null.
		meshHolder = mesh as MeshHolder;
	}

	public void SetMaterial (Material mat)
	{
		if(mat != null)
		{
			material = mat;
		}
	}

	public SkinnedMeshRenderer GetSkinnedMeshRenderer ()
	{
		if(meshHolder == null)
		{
			QLog.LogWarning ("GetSkinnedMeshRenderer null");
			return null;
		}
		
		GameObject mesh = Object.Instantiate (meshHolder.MeshContent) as GameObject;
		mesh.GetComponent<Renderer> ().sharedMaterial = material;
		
		return (SkinnedMeshRenderer)mesh.GetComponent<Renderer>();
	}
	
	public string[] GetBoneNames ()
	{
		return meshHolder.BoneContent;
	}
}
