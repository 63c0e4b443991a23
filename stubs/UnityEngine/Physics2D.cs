// Stand-in for the Unity engine: the 2D bodies, box colliders and queries that the game's scripts
// use. Bodies move by their velocity; there is no gravity and no solving of collisions.
using System;

namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public Vector2 velocity { get; set; }
    }

    public abstract class Collider2D : Behaviour
    {
        public bool isTrigger { get; set; }

        internal abstract Vector2 HalfSize();

        internal bool Overlaps(Collider2D other)
        {
            Vector3 a = transform.position, b = other.transform.position;
            Vector2 ha = HalfSize(), hb = other.HalfSize();
            return Math.Abs(a.x - b.x) < ha.x + hb.x && Math.Abs(a.y - b.y) < ha.y + hb.y;
        }

        /// <summary>Distance from the point to the nearest point of the box (0 inside it).</summary>
        internal float Distance(Vector2 point)
        {
            Vector3 c = transform.position;
            Vector2 h = HalfSize();
            float dx = Math.Max(Math.Abs(point.x - c.x) - h.x, 0), dy = Math.Max(Math.Abs(point.y - c.y) - h.y, 0);
            return (float)Math.Sqrt(dx * dx + dy * dy);
        }
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = new Vector2(1, 1);

        internal override Vector2 HalfSize()
        {
            Vector3 s = transform.localScale;
            return new Vector2(Math.Abs(size.x * s.x) / 2, Math.Abs(size.y * s.y) / 2);
        }
    }

    public class Collision2D
    {
        public GameObject gameObject { get; internal set; }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider { get; internal set; }
        public Transform transform => collider ? collider.transform : null;

        public static implicit operator bool(RaycastHit2D hit) => hit.collider;
    }

    public struct LayerMask
    {
        public int value { get; set; }

        public static implicit operator int(LayerMask mask) => mask.value;
        public static implicit operator LayerMask(int value) => new LayerMask { value = value };
    }

    public static class Physics2D
    {
        /// <summary>A collider on a layer of the mask that reaches into the circle, or null.</summary>
        public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask)
        {
            foreach (Collider2D c in Host.Colliders())
            {
                if ((layerMask & (1 << c.gameObject.layer)) != 0 && c.Distance(point) <= radius)
                {
                    return c;
                }
            }
            return null;
        }

        /// <summary>The collider under the origin; the game casts only with a zero direction.</summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance)
        {
            foreach (Collider2D c in Host.Colliders())
            {
                if (c.Distance(origin) == 0)
                {
                    return new RaycastHit2D { collider = c };
                }
            }
            return new RaycastHit2D();
        }
    }
}
