// Stand-in for NGUI: UIPopupList (a list of choices; setting value fires onChange with UIPopupList.current set).
using System.Collections.Generic;
using UnityEngine;

public class UIPopupList : MonoBehaviour
{
    // The list whose onChange is running.
    public static UIPopupList current;

    public List<string> items = new List<string>();
    public List<EventDelegate> onChange = new List<EventDelegate>();

    [SerializeField] string mSelectedItem;
    bool mExecuting;

    public string value
    {
        get { return mSelectedItem; }
        set
        {
            if (mSelectedItem == value) return;
            mSelectedItem = value;
            if (value == null || mExecuting) return;
            UIPopupList old = current;
            current = this;
            mExecuting = true;
            try
            {
                EventDelegate.Execute(onChange);
            }
            finally
            {
                current = old;
                mExecuting = false;
            }
        }
    }

    public void Clear() { items.Clear(); }
}
