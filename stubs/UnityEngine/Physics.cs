// Stand-in for the Unity engine: cameras, rays and box colliders, as src/ calls them.
using System;
using System.Linq;

namespace UnityEngine
{
    public sealed class Camera : Behaviour
    {
        public float fieldOfView = 60f;
        public bool orthographic;
        public float orthographicSize = 5f;
        public Rect rect = new Rect(0, 0, 1, 1);

        /// <summary>The active camera tagged MainCamera.</summary>
        public static Camera main
        {
            get
            {
                return Scene.ActiveObjects().Where(go => go.tag == "MainCamera")
                    .Select(go => go.GetComponent<Camera>()).FirstOrDefault(c => c != null);
            }
        }

        private float PixelWidth { get { return rect.width * Screen.width; } }
        private float PixelHeight { get { return rect.height * Screen.height; } }
        private float TanHalfFov { get { return Mathf.Tan(fieldOfView * Mathf.Deg2Rad / 2); } }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 view = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float halfHeight = orthographic ? orthographicSize : view.z * TanHalfFov;
            float halfWidth = halfHeight * PixelWidth / PixelHeight;
            float ndcX = view.x / halfWidth;
            float ndcY = view.y / halfHeight;
            return new Vector3(rect.x * Screen.width + (ndcX + 1) / 2 * PixelWidth,
                rect.y * Screen.height + (ndcY + 1) / 2 * PixelHeight, view.z);
        }

        /// <summary>
        /// Both branches start the ray at the camera's own plane, at the camera position for
        /// perspective, whereas Unity starts the ray on the near clip plane.
        /// </summary>
        public Ray ScreenPointToRay(Vector3 position)
        {
            float ndcX = (position.x - rect.x * Screen.width) / PixelWidth * 2 - 1;
            float ndcY = (position.y - rect.y * Screen.height) / PixelHeight * 2 - 1;
            float aspect = PixelWidth / PixelHeight;
            if (orthographic)
            {
                Vector3 offset = new Vector3(ndcX * orthographicSize * aspect, ndcY * orthographicSize, 0);
                return new Ray(transform.position + transform.rotation * offset, transform.forward);
            }
            Vector3 direction = new Vector3(ndcX * TanHalfFov * aspect, ndcY * TanHalfFov, 1);
            return new Ray(transform.position, transform.rotation * direction);
        }
    }

    public struct Ray
    {
        public Vector3 origin;
        public Vector3 direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction.normalized;
        }
    }

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
        public Vector3 point { get; internal set; }
        public float distance { get; internal set; }
    }

    public abstract class Collider : Component
    {
        public abstract Bounds bounds { get; }
    }

    /// <summary>Its world bounds are the axis-aligned box around its transformed corners.</summary>
    public sealed class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;

        public override Bounds bounds
        {
            get
            {
                Vector3 min = new Vector3(float.MaxValue, float.MaxValue, float.MaxValue);
                Vector3 max = -min;
                for (int i = 0; i < 8; i++)
                {
                    Vector3 corner = center + Vector3.Scale(size / 2, new Vector3((i & 1) == 0 ? -1 : 1, (i & 2) == 0 ? -1 : 1, (i & 4) == 0 ? -1 : 1));
                    Vector3 p = transform.TransformPoint(corner);
                    min = new Vector3(Math.Min(min.x, p.x), Math.Min(min.y, p.y), Math.Min(min.z, p.z));
                    max = new Vector3(Math.Max(max.x, p.x), Math.Max(max.y, p.y), Math.Max(max.z, p.z));
                }
                return new Bounds((min + max) / 2, max - min);
            }
        }
    }

    public static class Physics
    {
        /// <summary>The nearest collider of an active object that the ray enters.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit();
            float nearest = float.MaxValue;
            foreach (Collider collider in Scene.ActiveObjects().SelectMany(go => go.components).OfType<Collider>())
            {
                float distance;
                // Hits are tested against the collider's axis-aligned world bounds, so a rotated
                // box is hit anywhere in its enclosing box; Unity tests the collider's own shape.
                if (Enters(ray, collider.bounds, out distance) && distance < nearest)
                {
                    nearest = distance;
                    hitInfo = new RaycastHit { collider = collider, distance = distance, point = ray.origin + ray.direction * distance };
                }
            }
            return hitInfo.collider != null;
        }

        private static bool Enters(Ray ray, Bounds box, out float distance)
        {
            float near = float.MinValue;
            float far = float.MaxValue;
            float[] origin = { ray.origin.x, ray.origin.y, ray.origin.z };
            float[] direction = { ray.direction.x, ray.direction.y, ray.direction.z };
            float[] min = { box.min.x, box.min.y, box.min.z };
            float[] max = { box.max.x, box.max.y, box.max.z };
            for (int axis = 0; axis < 3; axis++)
            {
                if (Math.Abs(direction[axis]) < 1e-9f)
                {
                    if (origin[axis] < min[axis] || origin[axis] > max[axis])
                    {
                        distance = 0;
                        return false;
                    }
                    continue;
                }
                float t1 = (min[axis] - origin[axis]) / direction[axis];
                float t2 = (max[axis] - origin[axis]) / direction[axis];
                near = Math.Max(near, Math.Min(t1, t2));
                far = Math.Min(far, Math.Max(t1, t2));
            }
            distance = near;
            return near > 0 && near <= far;
        }
    }
}
