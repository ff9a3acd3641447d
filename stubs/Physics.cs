// Stand-in for the Unity engine (UnityEngine): bodies, colliders and ray casts. There is no physics
// simulation: the host sends the contacts and triggers that Unity's physics would. See README.md.
using System;

namespace UnityEngine
{
    public sealed class Rigidbody : Component
    {
        public float maxAngularVelocity = 7, drag, angularDrag = 0.05f, mass = 1;
        public bool isKinematic;
        public Vector3 velocity;

        // One physics step's worth of a continuous force.
        public void AddForce(Vector3 force)
        {
            if (!isKinematic)
                velocity = velocity + force * (Time.fixedDeltaTime / mass);
        }
    }

    public class Collider : Component
    {
        public bool enabled = true, isTrigger;
    }

    public sealed class BoxCollider : Collider
    {
        public Vector3 size = new Vector3(1, 1, 1);
    }

    public sealed class SphereCollider : Collider { }

    public sealed class Collision
    {
        public Collision(GameObject other) { gameObject = other; }

        public GameObject gameObject { get; private set; }
    }

    public static class Physics
    {
        // True when the ray meets the box (position +- size / 2) of an enabled BoxCollider on a layer in the mask.
        public static bool Raycast(Vector3 origin, Vector3 direction, float distance, int layerMask)
        {
            float length = direction.magnitude;
            if (length == 0)
                return false;
            Vector3 d = direction * (1 / length);
            foreach (GameObject go in EngineHost.objects)
            {
                BoxCollider box = (BoxCollider) go.GetComponent(typeof(BoxCollider));
                if (!go.active || !box || !box.enabled || (layerMask & (1 << go.layer)) == 0)
                    continue;
                Vector3 p = go.transform.position, h = box.size * 0.5f;
                float near = 0, far = distance;
                if (Slab(origin.x, d.x, p.x - h.x, p.x + h.x, ref near, ref far)
                    && Slab(origin.y, d.y, p.y - h.y, p.y + h.y, ref near, ref far)
                    && Slab(origin.z, d.z, p.z - h.z, p.z + h.z, ref near, ref far))
                    return true;
            }
            return false;
        }

        private static bool Slab(float o, float d, float min, float max, ref float near, ref float far)
        {
            if (d == 0)
                return o >= min && o <= max;
            float t1 = (min - o) / d, t2 = (max - o) / d;
            near = Math.Max(near, Math.Min(t1, t2));
            far = Math.Min(far, Math.Max(t1, t2));
            return near <= far;
        }
    }
}
