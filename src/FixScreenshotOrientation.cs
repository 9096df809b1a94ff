using System;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Each frame sets _Matrix0 on its own material to a z rotation of rotation degrees.
/// </summary>
[Serializable]
	public class FixScreenshotOrientation : MonoBehaviour
	{
		public FixScreenshotOrientation()
		{
			this.rotation = 90;
		}
		
		public virtual void Start()
		{
		}
		
		public GameObject screenshotQuad;
		
		public Texture texture;
		
		public Material fixedMaterial;
		
		public int rotation;
		
		public virtual Texture GetFixedTexture()
		{
			return this.fixedMaterial.mainTexture;
		}
		
		public virtual void Update()
		{
			Matrix4x4 orientationMatrix = Matrix4x4.TRS(Vector3.zero, Quaternion.Euler(0f, 0f, this.rotation), Vector3.one);
			this.renderer.material.SetMatrix("_Matrix0", orientationMatrix);
		}
		
		public virtual void Main()
		{
		}
	}
