/*
 * Rescales the attached orthographic camera each frame, starting from the size it had at Start.
 * Start picks a factor of 2 when the screen is at least 5 inches tall or wide, and 1 otherwise.
 * Update multiplies this by the inverse aspect ratio in the two portrait orientations, or by 1 in
 * landscape.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
	public class GUICameraResize : MonoBehaviour
	{
		public GUICameraResize()
		{
			projectionFactor = 1f;
			orientationProjectionFactor = 1f;
		}
		
		public virtual void Awake()
		{
		}
		
		public virtual void Start()
		{
			cameraProj = (Camera) this.GetComponent(typeof(Camera));
			originalProjectionSize = cameraProj.orthographicSize;
			// Pixels divided by dots per inch give inches. If Screen.dpi is 0, the float division
			// gives infinity and the factor 2 is chosen.
			wPix = Screen.width / Screen.dpi;
			hPix = Screen.height / Screen.dpi;
			// The condition reduces to hPix >= 5 or wPix >= 5.
			if (hPix >= 5f || !(wPix < 5f))
			{
				projectionFactor = 2f;
			}
			else
			{
				projectionFactor = 1f;
			}
		}
		
		private float projectionFactor;
		
		private float orientationProjectionFactor;
		
		private float originalProjectionSize;
		
		private Camera cameraProj;
		
		private double wPix;
		
		private double hPix;
		
		private float screenWidth;
		
		private float screenHeight;
		
		private float screenAspectRatio;
		
		public virtual void Update()
		{
			// For any other orientation, such as FaceUp or Unknown, the factor from the previous
			// frame is kept. Example: a 1080x1920 portrait screen gives aspect 0.5625 and a factor
			// of about 1.78.
			if (Input.deviceOrientation == DeviceOrientation.Portrait)
			{
				screenWidth = Screen.width;
				screenHeight = Screen.height;
				screenAspectRatio = screenWidth / screenHeight;
				orientationProjectionFactor = 1f / screenAspectRatio;
			}
			else if (Input.deviceOrientation == DeviceOrientation.LandscapeLeft)
			{
				orientationProjectionFactor = 1f;
			}
			else if (Input.deviceOrientation == DeviceOrientation.LandscapeRight)
			{
				orientationProjectionFactor = 1f;
			}
			else if (Input.deviceOrientation == DeviceOrientation.PortraitUpsideDown)
			{
				screenWidth = Screen.width;
				screenHeight = Screen.height;
				screenAspectRatio = screenWidth / screenHeight;
				orientationProjectionFactor = 1f / screenAspectRatio;
			}
			cameraProj.orthographicSize = this.originalProjectionSize * this.projectionFactor * this.orientationProjectionFactor;
		}
		
		public virtual void Main()
		{
		}
	}
