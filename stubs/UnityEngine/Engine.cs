// Stand-in for the Unity engine, not Unity: the engine's own part, its scene, frames and
// contacts. Not Unity's public API; the host (example/) drives it. No rendering, no physics.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public static readonly List<GameObject> Scene = new List<GameObject>();

        // One frame with these keys held: each enabled script of each active object gets
        // Start the first time it runs, then Update.
        public static void Frame(params KeyCode[] held)
        {
            Input.held = new HashSet<KeyCode>(held);
            var scripts = Scene.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>());
            foreach (var script in scripts.Where(s => s.enabled).ToList())
            {
                if (!script.started)
                {
                    script.started = true;
                    Send(script, "Start");
                }
                Send(script, "Update");
            }
        }

        // Two objects with colliders touch: every script of both, disabled ones too, hears
        // of the other's Collider.
        public static void Contact(GameObject a, GameObject b)
        {
            var colliderA = a.GetComponent<Collider>();
            var colliderB = b.GetComponent<Collider>();
            if (colliderA == null || colliderB == null)
            {
                return;
            }
            foreach (var message in new[] { "OnCollisionEnter", "OnCollisionStay", "OnCollisionExit" })
            {
                foreach (var (self, other) in new[] { (a, colliderB), (b, colliderA) })
                {
                    var collision = new Collision { collider = other };
                    foreach (var script in self.components.OfType<MonoBehaviour>().ToList())
                    {
                        Send(script, message, collision);
                    }
                }
            }
        }

        // Like Unity, calls the script's own methods by name, private ones too.
        static void Send(MonoBehaviour script, string method, params object[] args)
        {
            var flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            script.GetType().GetMethod(method, flags)?.Invoke(script, args);
        }
    }
}
