// Stand-in for the Unity engine's physics: rigid bodies that forces and gravity move at each fixed
// step, colliders, the Collision handed to OnCollisionEnter, and OverlapSphere. There is no
// collision detection: the player loop hands collisions in. Not Unity's code.
using System.Linq;

namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public float mass = 1;
        public bool useGravity = true;
        Vector3 force;

        /// <summary>
        /// A force, applied over the next fixed step.
        /// </summary>
        public void AddForce(Vector3 force) => this.force += force;

        public void AddForce(float x, float y, float z) => AddForce(new Vector3(x, y, z));

        /// <summary>
        /// Pushes away from a point below the explosion by upwardsModifier, weaker with distance
        /// and nothing beyond the radius.
        /// </summary>
        public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier)
        {
            float distance = Vector3.Distance(transform.position, explosionPosition);
            if (explosionRadius > 0 && distance > explosionRadius)
                return;
            float strength = explosionRadius > 0 ? explosionForce * (1 - distance / explosionRadius) : explosionForce;
            Vector3 away = (transform.position - (explosionPosition - Vector3.up * upwardsModifier)).normalized;
            AddForce(away * strength);
        }

        internal void Step(float dt)
        {
            velocity += force / mass * dt;
            force = Vector3.zero;
            if (useGravity)
                velocity += Physics.gravity * dt;
            transform.position += velocity * dt;
        }
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float mass = 1;
        public float gravityScale = 1;
        Vector2 force;

        public void AddForce(Vector2 force) => this.force += force;

        internal void Step(float dt)
        {
            velocity += force * (dt / mass);
            force = Vector2.zero;
            velocity += (Vector2)Physics.gravity * (gravityScale * dt);
            transform.position += (Vector3)(velocity * dt);
        }
    }

    public class Collider : Component
    {
        public Vector3 size = Vector3.one;

        public Bounds bounds => new Bounds(transform.position, size);
    }

    public class Collision
    {
        public Collision(Collider collider) => this.collider = collider;

        public Collider collider { get; }

        public GameObject gameObject => collider.gameObject;
    }

    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0, -9.81f, 0);

        /// <summary>
        /// The colliders of active objects whose position lies within the radius.
        /// </summary>
        public static Collider[] OverlapSphere(Vector3 position, float radius) =>
            PlayerLoop.objects.Where(o => o.activeInHierarchy && Vector3.Distance(o.transform.position, position) <= radius)
                .SelectMany(o => o.components.OfType<Collider>()).ToArray();
    }
}
