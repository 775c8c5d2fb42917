// Stand-in for NGUI: UIPanel, UIDrawCall, UIToggle, UIScrollView and UIGrid (components the code names only for
// their delegate types or holds in fields; nothing is laid out or drawn).
using UnityEngine;

public class UIPanel : MonoBehaviour
{
    public delegate void OnGeometryUpdated();
    public delegate void OnClippingMoved(UIPanel panel);
    public delegate Material OnCreateMaterial(UIWidget widget, Material mat);
}

public class UIDrawCall : MonoBehaviour
{
    public delegate void OnRenderCallback(Material mat);
    public delegate void OnCreateDrawCall(UIDrawCall dc, MeshFilter filter, MeshRenderer ren);
}

public class UIToggle : MonoBehaviour
{
    public delegate bool Validate(bool choice);
}

public class UIScrollView : MonoBehaviour
{
    public delegate void OnDragNotification();
}

public class UIGrid : MonoBehaviour
{
    public delegate void OnReposition();
}
