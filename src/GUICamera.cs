/*
 * Awake sets the attached camera's orthographic size to half the screen height, so one world unit
 * spans one screen pixel vertically.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
	public class GUICamera : MonoBehaviour
	{
		public virtual void Awake()
		{
			this.camera.orthographicSize = Screen.height / 2f;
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
