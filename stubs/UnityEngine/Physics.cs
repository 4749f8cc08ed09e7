// Stand-in for the Unity engine: axis-aligned box colliders, a character controller, rigidbodies and raycasts.
using System;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool isTrigger;
        public Vector3 center;
        public Vector3 size = new Vector3(1, 1, 1);

        /// <summary>
        /// The box ignores the transform's rotation and scale, unlike Unity's BoxCollider, which
        /// turns and scales with it.
        /// </summary>
        internal Vector3 Min { get { return transform.position + center - size / 2; } }
        internal Vector3 Max { get { return transform.position + center + size / 2; } }

        internal bool Overlaps(Collider o)
        {
            Vector3 a = Min, b = Max, c = o.Min, d = o.Max;
            return a.x < d.x && c.x < b.x && a.y < d.y && c.y < b.y && a.z < d.z && c.z < b.z;
        }
    }

    public class CharacterController : Collider
    {
        // A downward motion stops on top of a non-trigger collider below.
        public void Move(Vector3 motion)
        {
            // Sideways and upward motion passes through colliders and nothing is returned, unlike
            // Unity, which blocks the controller on every side and returns collision flags.
            float bottom = Min.y;
            transform.position += motion;
            if (motion.y >= 0) return;
            foreach (Collider floor in FindObjectsOfType<Collider>())
            {
                Vector3 a = Min, b = Max, lo = floor.Min, hi = floor.Max;
                if (floor != this && !floor.isTrigger && a.x < hi.x && lo.x < b.x && a.z < hi.z && lo.z < b.z && hi.y <= bottom + 1e-4f && a.y < hi.y)
                    transform.position += new Vector3(0, hi.y - a.y, 0);
            }
        }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        // Unit mass: the force changes the velocity over the frame's time.
        public void AddForce(float x, float y, float z) { velocity += new Vector3(x, y, z) * Time.deltaTime; }
        public Quaternion rotation { get { return transform.rotation; } set { transform.rotation = value; } }
        public void MoveRotation(Quaternion rot) { rotation = rot; }
    }

    public struct Ray
    {
        public Vector3 origin, direction;
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
    }

    public struct RaycastHit
    {
        public Collider collider;
    }

    public static class Physics
    {
        // The nearest box that the ray enters within maxDistance; a box that it starts inside is skipped.
        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance, int layerMask = -1)
        {
            // Only the collider is filled in, not the point, normal and distance Unity gives.
            hit = new RaycastHit();
            float nearest = maxDistance;
            foreach (Collider box in Object.FindObjectsOfType<Collider>())
            {
                float enter = Enter(ray, box);
                if ((layerMask & (1 << box.gameObject.layer)) != 0 && enter >= 0 && enter <= nearest) { nearest = enter; hit.collider = box; }
            }
            return hit.collider != null;
        }

        static float Enter(Ray ray, Collider box)
        {
            float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
            float[] lo = { box.Min.x, box.Min.y, box.Min.z }, hi = { box.Max.x, box.Max.y, box.Max.z };
            float enter = float.NegativeInfinity, exit = float.PositiveInfinity;
            for (int i = 0; i < 3; i++)
            {
                if (Math.Abs(d[i]) < 1e-6f)
                {
                    if (o[i] < lo[i] || o[i] > hi[i]) return -1;
                    continue;
                }
                float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
                enter = Math.Max(enter, Math.Min(t1, t2));
                exit = Math.Min(exit, Math.Max(t1, t2));
            }
            return enter <= exit ? enter : -1;
        }
    }
}
