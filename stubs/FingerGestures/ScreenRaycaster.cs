// Stand-in for FingerGestures' ScreenRaycaster: casts a ray through a screen point from the main
// camera into the scene's colliders.
using UnityEngine;

public class ScreenRaycaster : MonoBehaviour
{
    public bool Raycast(Vector2 screenPos, out RaycastHit hit)
    {
        Camera camera = Camera.main;
        if (camera == null)
        {
            hit = new RaycastHit();
            return false;
        }
        return Physics.Raycast(camera.ScreenPointToRay(screenPos), out hit);
    }
}
