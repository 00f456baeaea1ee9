// Stand-in for the game engine: a camera, box colliders, point and circle queries, and a body that
// falls and lands, written from how the scripts in src/ use them. It is not a physics engine.
using System;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// An orthographic camera five world units from its centre to the top of the screen; screen,
    /// viewport and world points agree with its position.
    /// </summary>
    public class Camera : Behaviour
    {
        const float halfHeight = 5;

        /// <summary>The active camera tagged MainCamera.</summary>
        public static Camera main
        {
            get { return Object.FindObjectsOfType<Camera>().FirstOrDefault(c => c.CompareTag("MainCamera")); }
        }

        float HalfWidth { get { return halfHeight * Screen.width / Screen.height; } }

        public Vector3 WorldToViewportPoint(Vector3 p)
        {
            Vector3 c = transform.position;
            return new Vector3((p.x - c.x) / (2 * HalfWidth) + 0.5f, (p.y - c.y) / (2 * halfHeight) + 0.5f, p.z - c.z);
        }

        public Vector3 ViewportToWorldPoint(Vector3 v)
        {
            Vector3 c = transform.position;
            return new Vector3(c.x + (v.x - 0.5f) * 2 * HalfWidth, c.y + (v.y - 0.5f) * 2 * halfHeight, c.z + v.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 s)
        {
            return ViewportToWorldPoint(new Vector3(s.x / Screen.width, s.y / Screen.height, s.z));
        }

        internal Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 v = WorldToViewportPoint(p);
            return new Vector3(v.x * Screen.width, v.y * Screen.height, 0);
        }
    }

    /// <summary>A box of size times the object's scale around the object's position.</summary>
    public class Collider2D : Behaviour
    {
        internal Vector2 size = new Vector2(1, 1);
        internal bool isTrigger;

        internal float Left { get { return transform.position.x - Math.Abs(size.x * transform.localScale.x) / 2; } }
        internal float Right { get { return transform.position.x + Math.Abs(size.x * transform.localScale.x) / 2; } }
        internal float Bottom { get { return transform.position.y - Math.Abs(size.y * transform.localScale.y) / 2; } }
        internal float Top { get { return transform.position.y + Math.Abs(size.y * transform.localScale.y) / 2; } }

        /// <summary>How far the point lies outside the box, 0 inside.</summary>
        internal float Distance(Vector2 p)
        {
            float dx = Math.Max(Math.Max(Left - p.x, p.x - Right), 0);
            float dy = Math.Max(Math.Max(Bottom - p.y, p.y - Top), 0);
            return (float)Math.Sqrt(dx * dx + dy * dy);
        }

        internal bool Overlaps(Collider2D other)
        {
            return Left < other.Right && other.Left < Right && Bottom < other.Top && other.Bottom < Top;
        }
    }

    public class Collision2D
    {
        internal Collision2D(GameObject other)
        {
            gameObject = other;
        }

        public GameObject gameObject { get; }
        public Transform transform { get { return gameObject.transform; } }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;
    }

    public struct LayerMask
    {
        public int value;

        public static implicit operator int(LayerMask mask)
        {
            return mask.value;
        }

        public static implicit operator LayerMask(int value)
        {
            return new LayerMask { value = value };
        }
    }

    public static class Physics2D
    {
        /// <summary>With a zero direction, the active collider under the point, topmost first.</summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
        {
            return new RaycastHit2D { collider = Colliders().Reverse().FirstOrDefault(c => c.Distance(origin) == 0) };
        }

        /// <summary>A collider on the mask's layers within the circle, else null.</summary>
        public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask)
        {
            return Colliders().FirstOrDefault(c => (layerMask & (1 << c.gameObject.layer)) != 0 && c.Distance(point) <= radius);
        }

        internal static Collider2D[] Colliders()
        {
            return Object.FindObjectsOfType<Collider2D>().Where(c => c.enabled).ToArray();
        }
    }

    /// <summary>
    /// Moves its object by its velocity each fixed step while gravity pulls it down; a solid collider
    /// under its bottom or its centre stops the fall and lifts it onto the top.
    /// </summary>
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;

        internal void Step(float dt)
        {
            velocity.y -= 9.81f * dt;
            Collider2D body = GetComponent<Collider2D>();
            float bottom = body ? body.Bottom : 0, centre = transform.position.y;
            transform.position = transform.position + (Vector3)velocity * dt;
            if (!body || velocity.y > 0) return;
            foreach (Collider2D other in Physics2D.Colliders())
            {
                if (other.isTrigger || other.gameObject == gameObject || !body.Overlaps(other) || bottom < other.Top - 0.25f && centre <= other.Top) continue;
                transform.position = transform.position + new Vector3(0, other.Top - body.Bottom, 0);
                velocity.y = 0;
            }
        }
    }
}
