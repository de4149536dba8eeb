using UnityEngine;

/// <summary>
/// Restricts the camera's rendering to the part of the screen between two corner transforms.
/// </summary>

[ExecuteInEditMode]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
[RequireComponent(typeof(Camera))]
public class UIViewport : MonoBehaviour
{
	public Camera			sourceCamera;
	public Transform		topLeft;
	public Transform		bottomRight;
	public float			fullSize = 1f;

	Camera					mCam;

	// Use this for initialization
	void Start ()
	{
		mCam = GetComponent<Camera>();
		if (sourceCamera == null) sourceCamera = Camera.main;
	}

	// Update the camera's viewport rect and orthographic size from the two corners on LateUpdate
	void LateUpdate ()
	{
		if (topLeft != null && bottomRight != null)
		{
			Vector3 tl = sourceCamera.WorldToScreenPoint(topLeft.position);
			Vector3 br = sourceCamera.WorldToScreenPoint(bottomRight.position);
			// Screen origin is bottom-left, so y comes from the bottom-right corner. With
			// tl=(100,500) and br=(300,200) on a 1000x1000 screen the viewport is (0.1, 0.2, 0.2,
			// 0.3).
			Rect rect = new Rect(tl.x / Screen.width, br.y / Screen.height, (br.x - tl.x) / Screen.width, (tl.y - br.y) / Screen.height);
			// The orthographic size scales with the viewport's height fraction, e.g. fullSize 1
			// and height 0.3 give 0.3.
			float screenSize = fullSize * rect.height;
			// Assigns only on change, so unchanged frames leave the camera untouched.
			if (rect != mCam.rect) mCam.rect = rect;
			if (mCam.orthographicSize != screenSize) mCam.orthographicSize = screenSize;
		}
	}
}
