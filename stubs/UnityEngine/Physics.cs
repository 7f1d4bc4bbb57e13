// Stand-in for the Unity engine's 2D physics: colliders, bodies and a ray cast over the colliders
// of live objects, each taken as a small circle around its object.
using System.Linq;

namespace UnityEngine
{
    public class Collider2D : Behaviour
    {
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;
    }

    public static class Physics2D
    {
        // The nearest enabled collider on a layer in the mask that lies along the ray within distance.
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask)
        {
            Vector3 start = origin;
            Vector3 along = ((Vector3)direction).normalized;
            RaycastHit2D hit = new RaycastHit2D();
            float nearest = float.MaxValue;
            foreach (GameObject g in GameObject.all.Where(g => g.activeInHierarchy && (layerMask & (1 << g.layer)) != 0))
            {
                Collider2D c = g.GetComponent<Collider2D>();
                if (!c || !c.enabled) continue;
                Vector3 to = (Vector3)(Vector2)g.transform.position - start;
                float t = to.x * along.x + to.y * along.y;
                float radius = c is CircleCollider2D ? ((CircleCollider2D)c).radius : 0.5f;
                if (t < 0 || t > distance || t >= nearest || (to - along * t).magnitude > radius) continue;
                nearest = t;
                hit.collider = c;
            }
            return hit;
        }
    }
}
