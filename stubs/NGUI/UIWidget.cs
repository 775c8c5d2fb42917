// Stand-in for NGUI: UIWidget, UISprite and UILabel (widgets keep the values set on them; nothing is drawn).
using System.Collections.Generic;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public delegate void OnDimensionsChanged();
    public delegate void OnPostFillCallback(UIWidget widget, int bufferOffset, List<Vector3> verts, List<Vector2> uvs, List<Color> cols);
    public delegate bool HitCheck(Vector3 worldPos);

    [SerializeField] Color mColor = Color.white;
    [SerializeField] int mWidth = 100;
    [SerializeField] int mHeight = 100;

    public Color color { get { return mColor; } set { mColor = value; } }
    public float alpha { get { return mColor.a; } set { mColor.a = value; } }
    public int width { get { return mWidth; } set { mWidth = value; } }
    public int height { get { return mHeight; } set { mHeight = value; } }
}

public class UISprite : UIWidget
{
    [SerializeField] string mSpriteName;
    [SerializeField] float mFillAmount = 1f;

    public string spriteName { get { return mSpriteName; } set { mSpriteName = value; } }
    // The filled part, 0 to 1.
    public float fillAmount { get { return mFillAmount; } set { mFillAmount = Mathf.Clamp01(value); } }
}

public class UILabel : UIWidget
{
    public delegate string ModifierFunc(string s);

    // Project addition to NGUI: the row of the language table this label shows (0 = not localised).
    public int LanguageIndex;

    [SerializeField] string mText = "";

    public string text { get { return mText; } set { mText = value ?? ""; } }

    // Project addition to NGUI: sets the text.
    public void setText(string value) { text = value; }
}
