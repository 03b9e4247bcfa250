/*
 * Holds a camera's depth texture mode, rendering path and a count as inspector fields, with no
 * logic of its own.
 */
using UnityEngine;

	[System.Serializable]
	[RequireComponent (typeof(Camera))]
	[AddComponentMenu ("Image Effects/Camera Info")]
	[ExecuteInEditMode]
	public class CameraInfo : MonoBehaviour {
		public DepthTextureMode currentDepthMode;
		public RenderingPath currentRenderPath;
		public int recognizedPostFxCount;
		public CameraInfo () {
		}
		
		public virtual void Main () {
		}
		
	}
