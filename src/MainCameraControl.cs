/*
 * Pans, pinch-zooms and twists a camera around a target object from touch input, and shows one of
 * two named text layers according to the camera's field of view. Each frame, Update reads the
 * touches. One moving finger moves the camera and the target together, and then SetBoundOfCamera
 * pins them back in range. Two fingers drive zoom through isEnlarge and the ZoomAmount setter, and
 * drive rotation through SignedAngularGap. The old, start and previous finger positions are fields
 * that carry from frame to frame. Start must run before ZoomAmount, dragging or CameraRestoration,
 * because all of them read the defaults that Start records.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Main camera control.
/// </summary>
public class MainCameraControl : MonoBehaviour
{
	/// <summary>
	/// The camera that is moved, orbited and zoomed. Start reads its position, rotation, field of
	/// view and orthographic size, so it must be assigned before Start runs.
	/// </summary>
	public Camera cameraObject;
	
	/// <summary>
	/// The pivot object. It moves with the camera when dragging, its local axes set the drag
	/// directions, and its position is the centre of rotation.
	/// </summary>
	public GameObject targetObject;
	
	/// <summary>
	/// Read only by ConstrainToMoveArea and kept alive across scene loads in Start; if it is not
	/// set, ConstrainToMoveArea returns its input unchanged.
	/// </summary>
	public BoxCollider moveArea;
		
	public float x = 0f;
	private float y = 0f;
	
	// Drag
	public float dragSpeed = 0.35f;
	
	// Zoom
	public float zoomSpeed = 0.2f;
	
	/// <summary>
	/// Offset subtracted from the default field of view or orthographic size. The setter keeps it
	/// within minZoomAmount..maxZoomAmount, but CameraRestoration writes 0 directly without
	/// clamping.
	/// </summary>
	private float zoomAmount;
	/// <summary>
	/// It has no initializer, so the lower zoom bound is 0 unless it is set in the Inspector.
	/// </summary>
	public float minZoomAmount;
	public float maxZoomAmount = 100.0f;
	
	public enum ZoomMethod {Position, FOV}
	
	// Twist
	public float twistSpeed = 1f;
	private float twistX = 0f;

    private Vector3 touchDelta;
    /// <summary>
    /// Finger positions from the last zoom comparison. They are written when either touch begins
    /// and after each frame in which a finger moved.
    /// </summary>
    Vector2 oldPosition1;
    Vector2 oldPosition2;

	/// <summary>
	/// isEnlarge returns ZOOMIN when the fingers spread, ZOOMOUT when they close and NONE
	/// otherwise; Update acts only on ZOOMIN and ZOOMOUT.
	/// </summary>
	public enum ZoomFingerGestureEnum
	{
		NONE, ZOOM, ZOOMIN, ZOOMOUT, DRAG
	}
	
	/// <summary>
	/// Start overwrites this with the camera's real field of view. Drag speed divides by it, and
	/// ZoomAmount subtracts from it.
	/// </summary>
	private float defaultFov = 1.0f;
	private float defaultOrthoSize;
	private Vector3 defaultPos = Vector3.zero;
	private Quaternion defaultRotation;
	private Vector3 targetDefaultPos = Vector3.zero;
	private Quaternion defaultTargetRotation;
	
	private static MainCameraControl instance = null;

    #region 旋转摄像机，放大，缩小，平移
	/// <summary>
	/// 摄像机
	/// </summary>
	public static MainCameraControl GetInstance ()
	{
		// The first call searches the scene and caches the result. If none is found, it logs an
		// error and returns null, and because instance stays null the next call searches again.
		if (null == instance) {
			instance = (MainCameraControl)FindObjectOfType (typeof(MainCameraControl));
			if (null == instance) {
				Debug.LogError ("There needs to be one active MyClass script on a GameObject in your scene.");
			}
		}
		return instance;
	}
	
	public float ZoomAmount {
		get { return zoomAmount; }
		set {
			// Example with a perspective camera and a default field of view of 60: a value of 20
			// gives 40 degrees. A clamped value of 58 would give 2, which Mathf.Max raises to the
			// floor of 5. Orthographic size has a floor of 10 instead.
			zoomAmount = Mathf.Clamp (value, minZoomAmount, maxZoomAmount);

			if (cameraObject.orthographic) {
				cameraObject.orthographicSize = Mathf.Max (defaultOrthoSize - zoomAmount, 10);
			} else {
				cameraObject.fieldOfView = Mathf.Max (defaultFov - zoomAmount, 5);
			}
		}
	}

	void Start ()
	{
		// Snapshot of the starting view. CameraRestoration writes these values back, and
		// ZoomAmount uses the field of view and orthographic size as its base.
		defaultPos = cameraObject.transform.position;
		defaultRotation = cameraObject.transform.rotation;
		
		defaultFov = cameraObject.fieldOfView;
		defaultOrthoSize = cameraObject.orthographicSize;
		
		defaultTargetRotation = targetObject.transform.rotation;

        // Keeps the camera's and the move area's objects from being destroyed when a new scene
        // loads.
        DontDestroyOnLoad(cameraObject);
        DontDestroyOnLoad(moveArea);
	}
	
	public void CameraRestoration ()
	{
		// The field is written directly rather than through ZoomAmount, so the clamp is skipped.
		// Zero matches the default field of view restored just below.
		zoomAmount = 0;
		cameraObject.transform.rotation = defaultRotation;
		cameraObject.transform.position = defaultPos;
		
		cameraObject.fieldOfView = defaultFov;
		cameraObject.orthographicSize = defaultOrthoSize;


		// The target goes to the world origin, not to a recorded start position, so the
		// camera-to-target offset comes back only if the target started at the origin.
		targetObject.transform.position = Vector3.zero;
		targetObject.transform.rotation = defaultTargetRotation;
	}

    #region 替换文字图层
    /// <summary>
    /// 放大切换文字图层显示
    /// </summary>
    public void TextLayerSwitchDisplayZoom()
    {
        // Both layers are looked up by name on every call. If either is missing, nothing changes.
        GameObject openLayer = GameObject.Find("TextLayer1");
        GameObject closeLayer = GameObject.Find("TextLayer2");
        float duration = 1;
        if (openLayer != null && null != closeLayer)
        {
            // With duration 1, f rises from 0 to 1 and falls back over two seconds. Each call
            // moves the current alpha a fraction f toward 0 or 1; for example, alpha 1 with f 0.5
            // becomes 0.5, so repeated calls converge on the target alpha.
            float f = Mathf.PingPong(Time.time, duration) / duration;
            // A field of view above 50, meaning zoomed out, fades out TextLayer1's children and
            // fades in TextLayer2's; at 50 or below the roles swap.
            if (cameraObject.fieldOfView > 50)
            {
                foreach (Transform t in openLayer.transform)
                {
                    // A child without a Renderer is expected to carry a UILabel on its first
                    // child. GetChild(0) throws if that child has no children.
                    if (t.GetComponent<Renderer>() == null)
                    {
                        UILabel label = t.GetChild(0).GetComponent<UILabel>();
                        Color a = label.color;
                        Color b = label.color;
                        b.a = 0;
                        label.color = Color.Lerp(a, b, f);
                    }
                    else
                    {
                        // Reading .material gives this renderer its own material instance, so the
                        // fade does not change other objects that share the material.
                        Color a = t.GetComponent<Renderer>().material.color;
                        Color b = t.GetComponent<Renderer>().material.color;
                        b.a = 0;
                        t.GetComponent<Renderer>().material.color = Color.Lerp(a, b, f);
                    }
                }
                foreach (Transform t in closeLayer.transform)
                {
                    if (t.GetComponent<Renderer>() == null)
                    {
                        UILabel label = t.GetChild(0).GetComponent<UILabel>();
                        Color a = label.color;
                        Color b = label.color;
                        b.a = 1;
                        label.color = Color.Lerp(a, b, f);
                    }
                    else
                    {
                        Color a = t.GetComponent<Renderer>().material.color;
                        Color b = t.GetComponent<Renderer>().material.color;
                        b.a = 1;
                        t.GetComponent<Renderer>().material.color = Color.Lerp(a, b, f);
                    }
                }
            }
            else
            {
                foreach (Transform t in closeLayer.transform)
                {
                    if (t.GetComponent<Renderer>() == null)
                    {
                        UILabel label = t.GetChild(0).GetComponent<UILabel>();
                        Color a = label.color;
                        Color b = label.color;
                        b.a = 0;
                        label.color = Color.Lerp(a, b, f);
                    }
                    else
                    {
                        Color a = t.GetComponent<Renderer>().material.color;
                        Color b = t.GetComponent<Renderer>().material.color;
                        b.a = 0;
                        t.GetComponent<Renderer>().material.color = Color.Lerp(a, b, f);
                    }
                }
                foreach (Transform t in openLayer.transform)
                {
                    if (t.GetComponent<Renderer>() == null)
                    {
                        UILabel label = t.GetChild(0).GetComponent<UILabel>();
                        Color a = label.color;
                        Color b = label.color;
                        b.a = 1;
                        label.color = Color.Lerp(a, b, f);
                    }
                    else
                    {
                        Color a = t.GetComponent<Renderer>().material.color;
                        Color b = t.GetComponent<Renderer>().material.color;
                        b.a = 1;
                        t.GetComponent<Renderer>().material.color = Color.Lerp(a, b, f);
                    }
                }
            }
        }
    }
    /// <summary>
    /// 选层切换文字图层显示
    /// </summary>
    public void TextLayerSwitchDisplayFloorSwitch()
    {
        // Same layer choice as TextLayerSwitchDisplayZoom, but alpha is set straight to 0 or 1
        // with no fade.
        GameObject openLayer = GameObject.Find("TextLayer1");
        GameObject closeLayer = GameObject.Find("TextLayer2");
        if (openLayer != null && null != closeLayer)
        {
            if (cameraObject.fieldOfView > 50)
            {
                foreach (Transform t in openLayer.transform)
                {
                    if (t.GetComponent<Renderer>() == null)
                    {
                        UILabel label = t.GetChild(0).GetComponent<UILabel>();
                        Color a = label.color;
                        a.a = 0;
                        label.color = a;
                    }
                    else
                    {
                        Color a = t.GetComponent<Renderer>().material.color;
                        a.a = 0;
                        t.GetComponent<Renderer>().material.color = a;
                    }
                }
                foreach (Transform t in closeLayer.transform)
                {
                    if (t.GetComponent<Renderer>() == null)
                    {
                        UILabel label = t.GetChild(0).GetComponent<UILabel>();
                        Color a = label.color;
                        a.a = 1;
                        label.color = a;
                    }
                    else
                    {
                        Color a = t.GetComponent<Renderer>().material.color;
                        a.a = 1;
                        t.GetComponent<Renderer>().material.color = a;
                    }
                }
            }
            else
            {
                foreach (Transform t in closeLayer.transform)
                {
                    if (t.GetComponent<Renderer>() == null)
                    {
                        UILabel label = t.GetChild(0).GetComponent<UILabel>();
                        Color a = label.color;
                        a.a = 0;
                        label.color = a;
                    }
                    else
                    {
                        Color a = t.GetComponent<Renderer>().material.color;
                        a.a = 0;
                        t.GetComponent<Renderer>().material.color = a;
                    }
                }
                foreach (Transform t in openLayer.transform)
                {
                    if (t.GetComponent<Renderer>() == null)
                    {
                        UILabel label = t.GetChild(0).GetComponent<UILabel>();
                        Color a = label.color;
                        a.a = 1;
                        label.color = a;
                    }
                    else
                    {
                        Color a = t.GetComponent<Renderer>().material.color;
                        a.a = 1;
                        t.GetComponent<Renderer>().material.color = a;
                    }
                }
            }
        }
    }
    #endregion 替换文字图层
	
	void Update ()
	{
        //拖动
        if (Input.touchCount == 1)
        {
            // Only a finger in the Moved phase pans; a stationary single finger does nothing.
            if (Input.GetTouch(0).phase == TouchPhase.Moved)
            {
                touchDelta = Input.GetTouch(0).deltaPosition;
                // Scales panning with zoom. For example, at a field of view of 30 against a
                // default of 60, the ratio is 0.5, so a 10-pixel x delta with dragSpeed 0.35 moves
                // -1.75 units.
                float ratio = cameraObject.fieldOfView / defaultFov;
                // Translating relative to the target's transform with y 0 moves the camera along
                // the target's own horizontal axes. The negated delta makes the scene follow the
                // finger.
                cameraObject.transform.Translate(-touchDelta.x * ratio * dragSpeed, 0, -touchDelta.y * ratio * dragSpeed, targetObject.transform);
                // Camera and target move by the same amount, so their offset, and with it the
                // orbit, is preserved.
                targetObject.transform.Translate(-touchDelta.x * ratio * dragSpeed, 0, -touchDelta.y * ratio * dragSpeed, targetObject.transform);
                SetBoundOfCamera();
            }
        }
        //缩放
        if (Input.touchCount > 1)
        {
            // Zoom runs once a finger moves, but not on a frame where either touch begins. On that
            // frame the block below records the positions the next comparison starts from.
            if ((Input.GetTouch(0).phase == TouchPhase.Moved || Input.GetTouch(1).phase == TouchPhase.Moved) &&
                Input.GetTouch(0).phase != TouchPhase.Began && Input.GetTouch(1).phase != TouchPhase.Began)
            {
                Vector2 newPosition1 = Input.GetTouch(0).position;
                Vector2 newPosition2 = Input.GetTouch(1).position;

                // The comparison is against the finger positions stored the last time either
                // finger moved, or where the gesture began.
                switch (isEnlarge(oldPosition1, oldPosition2, newPosition1, newPosition2))
                {
                    case ZoomFingerGestureEnum.ZOOMIN:
                        if (ZoomAmount <= maxZoomAmount)
                        {
                            // Each qualifying frame steps by zoomSpeed times 10, which is 2 units
                            // at the default of 0.2; the setter clamps any overshoot.
                            ZoomAmount += zoomSpeed * 10;
                        }
                        break;
                    case ZoomFingerGestureEnum.ZOOMOUT:
                        if (ZoomAmount >= minZoomAmount)
                        {
                            ZoomAmount -= zoomSpeed * 10;
                        }
                        break;
                    default:
                        break;
                }

                //记录触摸点，供下次使用  
                oldPosition1 = newPosition1;
                oldPosition2 = newPosition2;
            }
            //记录触摸点，供下次使用  
            if (Input.GetTouch(0).phase == TouchPhase.Began || Input.GetTouch(1).phase == TouchPhase.Began)
            {
                startPosition1 = Input.GetTouch(0).position;
                startPosition2 = Input.GetTouch(1).position;
                oldPosition1 = Input.GetTouch(0).position;
                oldPosition2 = Input.GetTouch(1).position;
            }
            // Zeroed reference points make SignedAngularGap return 0, because normalizing a zero
            // vector gives zero and Atan2(0, 0) is 0. The threshold check then returns early, so
            // no rotation happens until the references are set again.
            if (Input.GetTouch(0).phase == TouchPhase.Canceled || Input.GetTouch(1).phase == TouchPhase.Canceled ||
                Input.GetTouch(0).phase == TouchPhase.Ended || Input.GetTouch(1).phase == TouchPhase.Ended)
            {
                startPosition1 = Vector3.zero;
                startPosition2 = Vector3.zero;
                prePosition1 = Vector3.zero;
                prePosition2 = Vector3.zero;
            }
            // When both fingers rest, the start point moves to their current positions, so the
            // 10-degree threshold is measured afresh from the pause.
            if (Input.GetTouch(0).phase == TouchPhase.Stationary)
            {
                if (Input.GetTouch(1).phase == TouchPhase.Stationary)
                {
                    startPosition1 = Vector3.zero;
                    startPosition2 = Vector3.zero;
                    prePosition1 = Vector3.zero;
                    prePosition2 = Vector3.zero;
                    startPosition1 = Input.GetTouch(0).position;
                    startPosition2 = Input.GetTouch(1).position;
                }
            }
            //旋转
            if (Input.GetTouch(0).phase == TouchPhase.Moved && Input.GetTouch(1).phase == TouchPhase.Moved)
            {
                if (FingersMovedInOppositeDirections(Input.GetTouch(0).deltaPosition.normalized, Input.GetTouch(1).deltaPosition.normalized))
                {
                    position1 = Input.GetTouch(0).position;
                    position2 = Input.GetTouch(1).position;
                    float signedAngularGap = SignedAngularGap(position1, position2, startPosition1, startPosition2);
                    // The early return exits Update before prePosition is rewritten, so
                    // prePosition keeps its last written value. The first rotation applied after
                    // the threshold is crossed therefore includes the twist built up while it was
                    // below the threshold.
                    if (Mathf.Abs(signedAngularGap) < MinRotation)
                    {
                        return;
                    }
                    float rotationValue = SignedAngularGap(position1, position2, prePosition1, prePosition2);
                    if (Mathf.Abs(rotationValue) > Mathf.Epsilon)
                    {
                        // Both objects turn about the target's position around world up. The
                        // target stays in place and spins, while the camera orbits it.
                        cameraObject.transform.RotateAround(targetObject.transform.position, Vector3.up, rotationValue);
                        targetObject.transform.RotateAround(targetObject.transform.position, Vector3.up, rotationValue);
                    }
                }
            }
            else if (Input.GetTouch(0).phase == TouchPhase.Stationary || Input.GetTouch(1).phase == TouchPhase.Stationary)
            {
                if (Input.GetTouch(1).phase == TouchPhase.Moved || Input.GetTouch(0).phase == TouchPhase.Moved)
                {
                    position1 = Input.GetTouch(0).position;
                    position2 = Input.GetTouch(1).position;
                    float signedAngularGap = SignedAngularGap(position1, position2, startPosition1, startPosition2);
                    if (Mathf.Abs(signedAngularGap) < MinRotation)
                    {
                        return;
                    }
                    float rotationValue = SignedAngularGap(position1, position2, prePosition1, prePosition2);
                    if (Mathf.Abs(rotationValue) > Mathf.Epsilon)
                    {
                        cameraObject.transform.RotateAround(targetObject.transform.position, Vector3.up, rotationValue);
                        targetObject.transform.RotateAround(targetObject.transform.position, Vector3.up, rotationValue);
                    }
                }
            }
            // Updated on every frame that did not return early; it is the reference for the next
            // frame's incremental angle.
            prePosition1 = Input.GetTouch(0).position;
            prePosition2 = Input.GetTouch(1).position;
        }
    }

    /// <summary>
    /// Pins the camera at height 190 and the target at 0, then keeps the target within plus or
    /// minus 100 on x and z. World values are written into localPosition, so they hold as world
    /// coordinates only when the objects have no parent. On a clamped axis the camera moves back as
    /// far as the target, so it keeps its offset.
    /// </summary>
    private void SetBoundOfCamera()
    {
        cameraObject.transform.localPosition = new Vector3(cameraObject.transform.position.x, 190, cameraObject.transform.position.z);
        targetObject.transform.localPosition = new Vector3(targetObject.transform.position.x, 0, targetObject.transform.position.z);

        if (targetObject.transform.position.x > 100)
        {
            // Example: with the target at x 120 and the camera at x 130, the camera goes to 110
            // and the target to 100, keeping the 10-unit gap.
            cameraObject.transform.localPosition = new Vector3(cameraObject.transform.position.x - targetObject.transform.position.x + 100, cameraObject.transform.position.y, cameraObject.transform.position.z);
            targetObject.transform.localPosition = new Vector3(100, targetObject.transform.position.y, targetObject.transform.position.z);
        }
        if (targetObject.transform.position.x < -100)
        {
            cameraObject.transform.localPosition = new Vector3(cameraObject.transform.position.x - targetObject.transform.position.x - 100, cameraObject.transform.position.y, cameraObject.transform.position.z);
            targetObject.transform.localPosition = new Vector3(-100, targetObject.transform.position.y, targetObject.transform.position.z);
        }

        if (targetObject.transform.position.z > 100)
        {
            cameraObject.transform.localPosition = new Vector3(cameraObject.transform.position.x, cameraObject.transform.position.y, cameraObject.transform.position.z - targetObject.transform.position.z + 100);
            targetObject.transform.localPosition = new Vector3(targetObject.transform.position.x, targetObject.transform.position.y, 100);
        }
        if (targetObject.transform.position.z < -100)
        {
            cameraObject.transform.localPosition = new Vector3(cameraObject.transform.position.x, cameraObject.transform.position.y, cameraObject.transform.position.z - targetObject.transform.position.z - 100);
            targetObject.transform.localPosition = new Vector3(targetObject.transform.position.x, targetObject.transform.position.y, -100);
        }
    }
	
	// Clamps a position to be inside the box.
	public Vector3 ConstrainToMoveArea (Vector3 p)
	{
		// Example: with bounds from -5 to 5 on each axis, the point (7, 0, -9) becomes (5, 0, -5).
		if (moveArea) {
			Vector3 min = moveArea.bounds.min;
			Vector3 max = moveArea.bounds.max;
			
			p.x = Mathf.Clamp (p.x, min.x, max.x);
			p.y = Mathf.Clamp (p.y, min.y, max.y);
			p.z = Mathf.Clamp (p.z, min.z, max.z);
		}
		return p;
	}

    /// <summary>
    /// Compares the distance between the two fingers before and after, with a 5-pixel dead band.
    /// For example, if the old distance is 100, then 104 gives NONE, 106 gives ZOOMIN and 94 gives
    /// ZOOMOUT.
    /// </summary>
    ZoomFingerGestureEnum isEnlarge(Vector2 oP1, Vector2 oP2, Vector2 nP1, Vector2 nP2)
    {
        //函数传入上一次触摸两点的位置与本次触摸两点的位置计算出用户的手势  
        float leng1 = Mathf.Sqrt((oP1.x - oP2.x) * (oP1.x - oP2.x) + (oP1.y - oP2.y) * (oP1.y - oP2.y));
        float leng2 = Mathf.Sqrt((nP1.x - nP2.x) * (nP1.x - nP2.x) + (nP1.y - nP2.y) * (nP1.y - nP2.y));
        if (leng1 + 5 < leng2)
        {
            //放大手势  
            return ZoomFingerGestureEnum.ZOOMIN;
        }
        if (leng1 - 5 > leng2)
        {
            //缩小手势  
            return ZoomFingerGestureEnum.ZOOMOUT;
        }
        return ZoomFingerGestureEnum.NONE;
    }

    private bool FingersMovedInOppositeDirections(Vector2 n1, Vector2 n2)
    {
        // Both inputs are normalized, so the dot product is the cosine of the angle between them.
        // A zero delta normalizes to zero, giving a dot of 0, so the test fails.
        float dot = Vector2.Dot(n1, n2);
        return dot < MinDOT;
    }

    /// <summary>
    /// Tuning values: MinDOT is the cosine limit for opposite finger motion, and MinRotation is the
    /// degrees of twist from the start points needed before rotating.
    /// </summary>
    public float MinDOT = -0.7f;
    public float MinRotation = 10.0f;
    private Vector2 position1 = Vector2.zero;
    private Vector2 position2 = Vector2.zero;
    /// <summary>
    /// These are Vector3 fields but are only written from 2D positions; passing them to Vector2
    /// parameters drops z.
    /// </summary>
    private Vector3 startPosition1 = Vector2.zero;
    private Vector3 startPosition2 = Vector2.zero;
    private Vector3 prePosition1 = Vector2.zero;
    private Vector3 prePosition2 = Vector2.zero;

    float SignedAngularGap(Vector2 p1, Vector2 p2, Vector2 refP1, Vector2 refP2)
    {
        // Takes the direction from the second finger to the first, now and at the reference.
        // Example: reference (1, 0) and now (0, 1) give a cross of 1 and a dot of 0, so Atan2
        // returns pi/2, which converts to 90 degrees.
        Vector2 v1 = (p1 - p2).normalized;
        Vector2 v2 = (refP1 - refP2).normalized;
        return Mathf.Rad2Deg * SignedAngle(v2, v1);
    }

    private float SignedAngle(Vector2 from, Vector2 to)
    {
        // The 2D cross product gives the sine-signed part and the dot product the cosine part, so
        // Atan2 returns an angle in -pi..pi that is positive for counterclockwise turns.
        float cross = from.x * to.y - from.y * to.x;
        return Mathf.Atan2(cross, Vector2.Dot(from, to));
    }
	
    #endregion 旋转摄像机，放大，缩小，平移
	IEnumerator RotateStory (float rotateCount)
	{
		// Adds the yaw once and then ends after a 0.01-second wait. It must be started with
		// StartCoroutine to run at all.
		cameraObject.transform.eulerAngles += new Vector3 (0, rotateCount, 0);
		yield return new WaitForSeconds (0.01f);		
	}

    /**
	 * 点击放大地图
	 */
    public void ZoomAmount_In ()
	{
		// Goes through the setter, so the step of 2 is clamped to the bounds and applied to the
		// camera straight away.
		ZoomAmount += 2;
	}
	/**
	 * 点击缩小地图
	 */
	public void ZoomAmount_Out ()
	{
		ZoomAmount -= 2;
	}

    public int index = 3001;
    public string testSTR = "6001";
}
