using UnityEngine;

/// <summary>
/// Be aware this will not prevent a non singleton constructor
///   such as `T myT = new T();`
/// To prevent that, add `protected T () {}` to your singleton class.
/// </summary>
public class UnitySingleton<T> : MonoBehaviour where T : UnityEngine.Component
{
    private static T _instance;
    public static T Instance {
        get {
            // Unity overloads == so a destroyed component also compares as null and triggers a
            // fresh lookup.
            if (_instance == null) {
                _instance = FindObjectOfType(typeof(T)) as T;
                if (_instance == null) {
                    var obj = new GameObject ();
                    // The fallback object is hidden and survives scene loads, so it must be
                    // destroyed by hand if needed.
                    obj.hideFlags = HideFlags.HideAndDontSave;
                    _instance = (T)obj.AddComponent (typeof(T));
                }
            }
            return _instance;
        }
    }
}
