// Stand-in for the Unity engine: UnityEngine.Events (UnityAction) and UnityEngine.Assertions (only `using` lines
// name it; an internal placeholder makes the namespace exist for other assemblies).
namespace UnityEngine.Events
{
    public delegate void UnityAction();
}

namespace UnityEngine.Assertions
{
    internal static class NamespacePlaceholder { }
}
