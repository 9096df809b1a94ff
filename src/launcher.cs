/*
 * Splash screen that survives level loads. Start keeps this object, the splash GUITexture and the
 * optional timer text across loads, then counts down once per second on Android or in the editor,
 * and otherwise loads level 1 at once. Each frame UpdateSize fits the splash image to the screen,
 * keeping its aspect ratio and centring it. When the count reaches totalTime, CountLaunch hides
 * the splash, starts an additive async load of level 1, cancels the repeat and deactivates this
 * object.
 */
using System;
using System.Collections;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
	public class launcher : MonoBehaviour
	{
		public launcher()
		{
			this.totalTime = 3f;
		}
		
		public virtual void Start()
		{
			Object.DontDestroyOnLoad(this.gameObject);
			Object.DontDestroyOnLoad(this.splashImageGUITexture);
			if (this.timerText != null)
			{
				Object.DontDestroyOnLoad(this.timerText);
			}
			this.splashImageTexture = (Texture2D) this.splashImageGUITexture.texture;
			this.splashImageWidth = this.splashImageTexture.width;
			this.splashImageHeight = this.splashImageTexture.height;
			// Both fields are floats, so this is a true ratio; a 1280x720 image gives about 1.78.
			this.splashImageAspectRatio = this.splashImageWidth / this.splashImageHeight;
			if (Application.platform == RuntimePlatform.Android || Application.isEditor)
			{
				timer = 0;
				// CountLaunch first runs after 1 second and then every second. With totalTime 3
				// the text shows 3, 2 and 1, and loading begins on the fourth call, about 4
				// seconds in.
				InvokeRepeating("CountLaunch", 1, 1);
				// Sizes the image before the first frame; Update repeats this every frame
				// afterwards.
				UpdateSize();
			}
			else
			{
				Application.LoadLevel(1);
			}
		}
		
		public GUIText timerText;
		
		public float timer;
		
		public float totalTime;
		
		public GUITexture splashImageGUITexture;
		
		public Texture2D splashImageTexture;
		
		public float splashImageWidth;
		
		public float splashImageHeight;
		
		private float splashImageAspectRatio;
		
		public float screenWidth;
		
		public float screenHeight;
		
		private float screenAspectRatio;
		
		public float scaledWidth;
		
		public float scaledHeight;
		
		public virtual void Update()
		{
			UpdateSize();
		}
		
		public virtual void UpdateSize()
		{
			if (null == splashImageGUITexture)
			{
				return;
			}
			// After CountLaunch disables the splash, this returns early, so resizing stops.
			if (!this.splashImageGUITexture.enabled)
			{
				return;
			}
			this.screenWidth = Screen.width;
			this.screenHeight = Screen.height;
			this.screenAspectRatio = this.screenWidth / this.screenHeight;
			// A narrower screen is fitted to the full width, a wider one to the full height.
			// Example: a 2.0 screen and a 1.5 image fit the height, at width height*1.5.
			if (this.screenAspectRatio <= this.splashImageAspectRatio)
			{
				this.scaledWidth = this.screenWidth;
				this.scaledHeight = this.scaledWidth / this.splashImageAspectRatio;
			}
			else
			{
				this.scaledHeight = this.screenHeight;
				this.scaledWidth = this.screenHeight * this.splashImageAspectRatio;
			}
			float width = this.scaledWidth;
			Rect rect;
			rect = this.splashImageGUITexture.pixelInset;
			// pixelInset returns a copy of the Rect struct, so each field is changed on a local
			// copy and then written back.
			rect.width = width;
			this.splashImageGUITexture.pixelInset = rect;
			float height = this.scaledHeight;
			Rect rect2;
			rect2 = this.splashImageGUITexture.pixelInset;
			rect2.height = height;
			this.splashImageGUITexture.pixelInset = rect2;
			Rect rect3;
			rect3 = this.splashImageGUITexture.pixelInset;
			// Offsets of minus half the size centre the image on the GUITexture's position; a
			// width of 1280 gives x = -640.
			rect3.x = -this.splashImageGUITexture.pixelInset.width / 2f;
			this.splashImageGUITexture.pixelInset = rect3;
			Rect rect4;
			rect4 = this.splashImageGUITexture.pixelInset;
			rect4.y = -this.splashImageGUITexture.pixelInset.height / 2f;
			this.splashImageGUITexture.pixelInset = rect4;
		}
		
		public virtual void CountLaunch()
		{
			if (timer >= totalTime)
			{
				Debug.Log("Loading...");
				timer = 0;
				splashImageGUITexture.enabled = false;
				if (timerText != null)
				{
					timerText.enabled = false;
				}
				StartCoroutine(LoadMainLevel());
				// With no arguments, this cancels every pending Invoke on this behaviour,
				// including the repeating CountLaunch.
				CancelInvoke();
				this.gameObject.SetActive(false);
			}
			else
			{
				if (timerText != null)
				{
					// Shows the remaining seconds before the timer is incremented, so the first
					// call shows totalTime.
					timerText.text = string.Empty + (this.totalTime - this.timer);
					Debug.Log("..." + timerText.text);
				}
				timer += 1;
			}
		}
		
		public virtual IEnumerator LoadMainLevel()
		{
			AsyncOperation async = Application.LoadLevelAdditiveAsync(1);
			yield return async;
		}
		
		public virtual void Main()
		{
		}
	}
