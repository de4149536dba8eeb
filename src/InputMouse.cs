/*
 * Passes a screen position given to TransmitPoint on to GestureControl's tap handler; its
 * per-frame methods do nothing.
 */
using UnityEngine;

public class InputMouse : MonoBehaviour {

    public static bool isClickBtn = true;

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
      
       
	
	}
    void FixedUpdate()
    {
        if (Input.GetMouseButton(0)) 
        {
        }
    }
    public void TransmitPoint(Vector3 position)
    {
        GestureControl.GetInstance().MyTapEventHandler( position);
    }
}
