/*
 * Switches the renderer's material texture among four assigned textures, or clears it. Each
 * applied texture gets anisotropic filtering level 5.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
	public class MomentIcon : MonoBehaviour
	{
		public Texture2D ARGUI_texture_night;
		
		public Texture2D ARGUI_texture_morning;
		
		public Texture2D ARGUI_texture_noon;
		
		public Texture2D ARGUI_texture_afternoon;
		
		public virtual void setTextureNone()
		{
			this.renderer.material.mainTexture = null;
			if (this.renderer.material.mainTexture != null)
			{
				this.renderer.material.mainTexture.anisoLevel = 5;
			}
		}
		
		public virtual void setTextureNight()
		{
			// Accessing renderer.material gives this renderer its own material instance, so
			// objects sharing the original material keep their texture. ARGUI_texture_night must
			// be assigned, because the next line dereferences it.
			this.renderer.material.mainTexture = this.ARGUI_texture_night;
			this.renderer.material.mainTexture.anisoLevel = 5;
		}
		
		public virtual void setTextureMorning()
		{
			this.renderer.material.mainTexture = this.ARGUI_texture_morning;
			this.renderer.material.mainTexture.anisoLevel = 5;
		}
		
		public virtual void setTextureNoon()
		{
			this.renderer.material.mainTexture = this.ARGUI_texture_noon;
			this.renderer.material.mainTexture.anisoLevel = 5;
		}
		
		public virtual void setTextureAfternoon()
		{
			this.renderer.material.mainTexture = this.ARGUI_texture_afternoon;
			this.renderer.material.mainTexture.anisoLevel = 5;
		}
		
		public virtual void Start()
		{
		}
		
		public virtual void Update()
		{
		}
		
		public virtual void Main()
		{
		}
	}
