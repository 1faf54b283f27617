// Stand-in for the Unity engine, not Unity: what a contact hands the scripts. No simulation:
// contacts come from the host through Engine.Contact.
namespace UnityEngine
{
    public class Collider : Component
    {
    }

    public class Collision
    {
        public Collider collider;
    }

    public enum RigidbodyConstraints { None, FreezeAll }

    public class Rigidbody : Component
    {
        public RigidbodyConstraints constraints;
    }
}
