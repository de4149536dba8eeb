/*
 * Rotates the assigned Model about its local up axis, by 145 degrees in Start and afterwards by
 * any angle passed to Rotate; GetInstance lazily finds and caches the scene's component.
 */
using UnityEngine;

/// <summary>
/// Map model control.
/// </summary>
public class MapModelControl : MonoBehaviour {
    private static MapModelControl instance = null;

    public GameObject Model;

    public static MapModelControl GetInstance()
    {
        if (null == instance)
        {
            // If no component is found, an error is logged, null is returned, and the next call
            // searches again.
            instance = (MapModelControl)FindObjectOfType(typeof(MapModelControl));
            if (null == instance)
            {
                Debug.LogError("There needs to be one active MyClass script on a GameObject in your scene.");
            }
        }
        return instance;
    }

	// Use this for initialization
	void Start () {
        Model.transform.Rotate(Vector3.up, 145);
	}
	
	// Update is called once per frame
	void Update () {



	}

    public void Rotate(float r)
    { 
        Model.transform.Rotate(Vector3.up, r);
    }
}
