// Stand-in of the Unity engine (not Unity's code): plain physics. Rays meet enabled box colliders
// as axis-aligned boxes around their objects; bodies move by their velocity; contacts are not
// detected but come from the player's commands.
using System;
using StandIn;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
    }

    public class BoxCollider : Collider
    {
        public Vector3 size = Vector3.one;
    }

    public class Collision
    {
        public Collision(Collider other) { collider = other; }
        public Collider collider { get; }
        public GameObject gameObject => collider.gameObject;
    }

    public struct RaycastHit
    {
        public Transform transform { get; internal set; }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity = Vector3.zero;
        public Vector3 angularVelocity = Vector3.zero;
        public bool useGravity = true;

        /// <summary>
        /// No mass here: the force acts as on mass 1, where Unity divides it by the body's mass;
        /// torque likewise skips the inertia tensor.
        /// </summary>
        public void AddForce(Vector3 force) => velocity += force * Time.deltaTime;
        public void AddTorque(Vector3 torque) => angularVelocity += torque * Time.deltaTime;

        internal void Step(float dt)
        {
            if (useGravity) velocity += new Vector3(0, -9.81f, 0) * dt;
            if (velocity.magnitude > 0) transform.position += velocity * dt;
            float turn = angularVelocity.magnitude;
            if (turn > 0) transform.rotation = Quaternion.AngleAxis(turn * dt * 180 / (float)Math.PI, angularVelocity) * transform.rotation;
        }
    }

    public static class Physics
    {
        // The nearest hit within maxDistance; a ray that starts inside a box does not meet it.
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance)
        {
            hit = default;
            var d = direction.normalized;
            float best = float.MaxValue;
            foreach (var go in Engine.Objects)
            {
                var box = go.GetComponent<BoxCollider>();
                if (box == null || !box.enabled || !go.activeInHierarchy) continue;
                var c = go.transform.position;
                // The box is sized by size alone and centred on the position; Unity scales and
                // turns it with the transform and adds the collider's center.
                var h = box.size / 2;
                float tmin = 0, tmax = float.MaxValue;
                bool inside = true, miss = false;
                for (int i = 0; i < 3 && !miss; i++)
                {
                    float o = i == 0 ? origin.x : i == 1 ? origin.y : origin.z;
                    float v = i == 0 ? d.x : i == 1 ? d.y : d.z;
                    float lo = (i == 0 ? c.x - h.x : i == 1 ? c.y - h.y : c.z - h.z);
                    float hi = (i == 0 ? c.x + h.x : i == 1 ? c.y + h.y : c.z + h.z);
                    if (o < lo || o > hi) inside = false;
                    if (Math.Abs(v) < 1e-9f) { miss = o < lo || o > hi; continue; }
                    float t1 = (lo - o) / v, t2 = (hi - o) / v;
                    tmin = Math.Max(tmin, Math.Min(t1, t2));
                    tmax = Math.Min(tmax, Math.Max(t1, t2));
                    miss = tmin > tmax;
                }
                if (miss || inside || tmin > maxDistance || tmin >= best) continue;
                best = tmin;
                hit = new RaycastHit { transform = go.transform };
            }
            return hit.transform != null;
        }
    }
}
