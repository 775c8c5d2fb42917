/*
 * Switches two groups of particle effects. PlayHit and PlayUpgrade activate every system in a
 * group and play it, the active methods switch the objects on or off, and Start hides both groups
 * at first.
 */
using UnityEngine;

public class personCtrl : MonoBehaviour {

    public ParticleSystem[] hitFx;
    public ParticleSystem[] upgradeFx;
    public void PlayHit()
    {
        activeHit(true);
    }
    public void PlayUpgrade()
    {
        activeUpgrade(true);
    }
    public void activeHit(bool act)
    {
        for (int i = 0; i < hitFx.Length;i++ )
        {
            // The object is activated before Play, since a particle system on an inactive object
            // does not play.
            hitFx[i].gameObject.SetActive(act);
            if (act)
            {
                hitFx[i].Play();
            }
        }
    }
    public void activeUpgrade(bool act)
    {
        for (int i = 0; i < upgradeFx.Length; i++)
        {
            upgradeFx[i].gameObject.SetActive(act);
            if (act)
            {
                upgradeFx[i].Play();
            }
        }
    }
    // Use this for initialization
    void Start () {
        activeHit(false);
        activeUpgrade(false);
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
