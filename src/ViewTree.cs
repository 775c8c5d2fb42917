using UnityEngine;

/// <summary>
/// Roots of the view tree: go is the start scene's "HUD" object, where floating battle widgets
/// such as the life bars hang.
/// </summary>
public class ViewTree
{
    private static GameObject mGo;

    public static GameObject go
    {
        get
        {
            // Looked up again once the cached object is gone.
            if (mGo == null)
            {
                mGo = GameObject.Find("HUD");
            }
            return mGo;
        }
    }
}
