// Stand-in for the Unity engine: Rigidbody, Collider and Gizmos. Inert: no physics runs (OnTrigger* is not
// simulated) and gizmos draw nothing.
namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public void AddForce(Vector3 force) { }
    }

    public class Collider : Component { }

    public static class Gizmos
    {
        public static Color color { get; set; } = Color.white;
        public static void DrawLine(Vector3 from, Vector3 to) { }
        public static void DrawWireCube(Vector3 center, Vector3 size) { }
    }
}
