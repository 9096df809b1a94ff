/*
 * Cycles the renderer's texture through an array, advancing one step every delay seconds.
 */
using UnityEngine;

[System.Serializable]
public class dynamicFlakes : MonoBehaviour
{
	public Texture2D[] textures;
	public float delay = 1;
	private int textureCounter = 0;
	public virtual void Start ()
	{
		InvokeRepeating ( "CycleTextures", delay, delay );
	}
	
	public virtual void CycleTextures ()
	{
		// With three textures the index runs 1, 2, 0, so the first swap shows index 1; an empty
		// array throws here.
		textureCounter = ++textureCounter % textures.Length;
		renderer.material.mainTexture = textures [ textureCounter ];
	}
	
	public virtual void Main ()
	{
	}
}
