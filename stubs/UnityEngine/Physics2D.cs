// Stand-in for the Unity engine's 2D physics: unrotated boxes, gravity and impulses, solids that
// push bodies back out, and the trigger and collision messages of touching pairs.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum ForceMode2D { Force, Impulse }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);

        internal Vector2 center { get { return transform.position; } }
        internal Rigidbody2D body { get { return GetComponentInParent<Rigidbody2D>(); } }
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float gravityScale = 1;

        public void AddForce(Vector2 force, ForceMode2D mode = ForceMode2D.Force)
        {
            velocity += mode == ForceMode2D.Impulse ? force : force * Time.deltaTime;
        }
    }

    public class Collision2D
    {
        public Collider2D collider;
        public GameObject gameObject { get { return collider.gameObject; } }
        public Transform transform { get { return collider.transform; } }
    }

    public static class Physics2D
    {
        public static Vector2 gravity = new Vector2(0, -9.81f);
        const float friction = 0.4f;
        // Boxes already in contact stay in contact while this near, so a body resting on a solid
        // keeps its contact; a new contact needs the boxes to meet.
        const float contactOffset = 0.01f;
        internal static HashSet<(BoxCollider2D, BoxCollider2D)> contacts = new HashSet<(BoxCollider2D, BoxCollider2D)>();

        internal static void Step()
        {
            List<BoxCollider2D> colliders = Engine.objects.Where(o => o.activeInHierarchy)
                .SelectMany(o => o.GetComponents<BoxCollider2D>()).Where(c => c.enabled).ToList();
            Dictionary<BoxCollider2D, Rigidbody2D> bodies = colliders.ToDictionary(c => c, c => c.body);
            foreach (Rigidbody2D body in bodies.Values.Where(b => b != null).Distinct().ToList())
            {
                body.velocity += gravity * body.gravityScale * Time.deltaTime;
                body.transform.position += (Vector3)(body.velocity * Time.deltaTime);
                // Bodies are pushed only out of colliders with no body, so two bodies pass through
                // each other, unlike Unity, where dynamic bodies collide.
                foreach (BoxCollider2D part in colliders.Where(c => !c.isTrigger && bodies[c] == body))
                {
                    foreach (BoxCollider2D solid in colliders.Where(c => !c.isTrigger && bodies[c] == null))
                    {
                        PushOut(body, part, solid);
                    }
                }
            }

            HashSet<(BoxCollider2D, BoxCollider2D)> touching = new HashSet<(BoxCollider2D, BoxCollider2D)>();
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    (BoxCollider2D, BoxCollider2D) pair = (colliders[i], colliders[j]);
                    if (bodies[pair.Item1] != bodies[pair.Item2] && Touch(pair.Item1, pair.Item2, contacts.Contains(pair) ? contactOffset : 0)) { touching.Add(pair); }
                }
            }
            foreach ((BoxCollider2D, BoxCollider2D) pair in contacts.Where(p => !touching.Contains(p)).ToList())
            {
                Notify(pair, "Exit");
            }
            foreach ((BoxCollider2D, BoxCollider2D) pair in touching)
            {
                Notify(pair, contacts.Contains(pair) ? "Stay" : "Enter");
            }
            contacts = touching;
        }

        static bool Touch(BoxCollider2D a, BoxCollider2D b, float slack)
        {
            Vector2 distance = a.center - b.center;
            return Math.Abs(distance.x) <= (a.size.x + b.size.x) / 2 + slack
                && Math.Abs(distance.y) <= (a.size.y + b.size.y) / 2 + slack;
        }

        /// <summary>
        /// Moves the body out of the solid along the shorter way and stops it that way; standing on
        /// or under the solid also slows it along the surface.
        /// </summary>
        static void PushOut(Rigidbody2D body, BoxCollider2D part, BoxCollider2D solid)
        {
            Vector2 distance = part.center - solid.center;
            float depthX = (part.size.x + solid.size.x) / 2 - Math.Abs(distance.x);
            float depthY = (part.size.y + solid.size.y) / 2 - Math.Abs(distance.y);
            if (depthX <= 0 || depthY <= 0) { return; }
            if (depthX < depthY)
            {
                body.transform.position += new Vector3(Math.Sign(distance.x) * depthX, 0, 0);
                body.velocity.x = 0;
            }
            else
            {
                body.transform.position += new Vector3(0, Math.Sign(distance.y) * depthY, 0);
                float slowing = Math.Min(Math.Abs(body.velocity.x), friction * Math.Abs(body.velocity.y));
                body.velocity.x -= Math.Sign(body.velocity.x) * slowing;
                body.velocity.y = 0;
            }
        }

        static void Notify((BoxCollider2D, BoxCollider2D) pair, string phase)
        {
            bool trigger = pair.Item1.isTrigger || pair.Item2.isTrigger;
            Deliver(pair.Item1, pair.Item2, trigger, phase);
            Deliver(pair.Item2, pair.Item1, trigger, phase);
        }

        static void Deliver(Collider2D self, Collider2D other, bool trigger, string phase)
        {
            object argument = trigger ? other : new Collision2D { collider = other };
            foreach (MonoBehaviour behaviour in self.gameObject.GetComponents<MonoBehaviour>())
            {
                Engine.Send(behaviour, (trigger ? "OnTrigger" : "OnCollision") + phase + "2D", argument);
            }
        }
    }
}
