using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// On a weapon prefab: the blade's renderer and the rage effects (eff[0] at part rage, eff[1] at
/// full rage), shown and hidden by ObjBehavior.angryEffectWeapon and the grass fading.
/// </summary>
public class weaponeff : MonoBehaviour
{
    public Renderer mRender;
    public Renderer[] effRender = new Renderer[0];
    public GameObject[] eff = new GameObject[2];

    /// <summary>Finds the blade's renderer (unless set) and the renderers under the effects.</summary>
    public void FindRenderer()
    {
        if (mRender == null)
        {
            mRender = GetComponent<Renderer>();
        }
        List<Renderer> list = new List<Renderer>();
        for (int i = 0; i < eff.Length; i++)
        {
            if (eff[i] != null)
            {
                list.AddRange(eff[i].GetComponentsInChildren<Renderer>(true));
            }
        }
        effRender = list.ToArray();
    }
}
