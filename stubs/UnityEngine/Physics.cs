// Stand-in for Unity's Camera and physics (Physics.Raycast, Collider, CapsuleCollider, Rigidbody,
// Collision): each collider is a box from its object's position and scale. Not Unity's code.
using System;

namespace UnityEngine
{
    public sealed class Camera : Behaviour
    {
        public float fieldOfView { get; set; } = 60;

        /// <summary>A ray from the camera through that pixel of the screen.</summary>
        public Ray ScreenPointToRay(Vector3 position)
        {
            float tan = (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2);
            float aspect = (float)Screen.width / Screen.height;
            float x = (position.x / Screen.width * 2 - 1) * tan * aspect;
            float y = (position.y / Screen.height * 2 - 1) * tan;
            return new Ray(transform.position, transform.rotation * new Vector3(x, y, 1));
        }
    }

    public class Collider : Component
    {
        internal Vector3 Min { get { return transform.position - Extents; } }
        internal Vector3 Max { get { return transform.position + Extents; } }

        Vector3 Extents
        {
            get
            {
                Vector3 s = transform.lossyScale;
                return new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)) / 2;
            }
        }

        internal static bool Overlap(Collider a, Collider b)
        {
            Vector3 aMin = a.Min, aMax = a.Max, bMin = b.Min, bMax = b.Max;
            return aMin.x <= bMax.x && bMin.x <= aMax.x && aMin.y <= bMax.y && bMin.y <= aMax.y
                && aMin.z <= bMax.z && bMin.z <= aMax.z;
        }

        /// <summary>The distance along the ray to where it enters the box, or -1 when it misses.</summary>
        internal float Enter(Ray ray)
        {
            float near = 0, far = float.MaxValue;
            Vector3 min = Min, max = Max;
            float[] o = { ray.origin.x, ray.origin.y, ray.origin.z };
            float[] d = { ray.direction.x, ray.direction.y, ray.direction.z };
            float[] lo = { min.x, min.y, min.z };
            float[] hi = { max.x, max.y, max.z };
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(d[i]) < 1e-8f)
                {
                    if (o[i] < lo[i] || o[i] > hi[i])
                        return -1;
                    continue;
                }
                float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
                near = Math.Max(near, Math.Min(t1, t2));
                far = Math.Min(far, Math.Max(t1, t2));
                if (near > far)
                    return -1;
            }
            bool inside = o[0] >= lo[0] && o[0] <= hi[0] && o[1] >= lo[1] && o[1] <= hi[1] && o[2] >= lo[2] && o[2] <= hi[2];
            return inside ? -1 : near;
        }
    }

    /// <summary>
    /// Has no radius, height or direction, unlike Unity's CapsuleCollider; it is tested as its
    /// object's scaled box.
    /// </summary>
    public sealed class CapsuleCollider : Collider
    {
    }

    /// <summary>
    /// Empty here: an object given one neither falls nor takes forces, while Unity's Rigidbody
    /// simulates gravity.
    /// </summary>
    public sealed class Rigidbody : Component
    {
    }

    public sealed class Collision
    {
        internal Collision(GameObject gameObject)
        {
            this.gameObject = gameObject;
        }

        public GameObject gameObject { get; }
    }

    public static class Physics
    {
        /// <summary>The nearest collider that the ray meets.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit();
            float best = float.MaxValue;
            foreach (Component c in Engine.components)
            {
                if (!(c is Collider collider) || collider.destroyed || !collider.gameObject.activeInHierarchy)
                    continue;
                float t = collider.Enter(ray);
                if (t >= 0 && t < best)
                {
                    best = t;
                    hitInfo = new RaycastHit { collider = collider, point = ray.origin + ray.direction * t };
                }
            }
            return best < float.MaxValue;
        }
    }
}
