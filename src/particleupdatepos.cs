/*
 * Each frame, passes the material two positions taken relative to center: its own as _wpos and the
 * followed transform's as _rpos. It also holds rotation at identity. setShrink passes sizes less
 * 10 as _w and _h.
 */
using UnityEngine;

public class particleupdatepos : MonoBehaviour {

    public Transform folowtr;
    private Material mat;
    public Vector3 center;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        if (mat == null)
        {
            mat = gameObject.GetComponent<MeshRenderer>().sharedMaterial;
        }
        if (mat == null || folowtr == null)
        {
            return;
        }
        var posw = transform.position - center;
        var posb = folowtr.position - center;
        // A zero x or z becomes 0.01, so _rpos never carries an exact zero in those components.
        posb.x = posb.x != 0 ? posb.x : 0.01f;
        posb.z = posb.z != 0 ? posb.z : 0.01f;
        mat.SetVector("_rpos", new Vector4(posb.x, 0, posb.z, 0));
        mat.SetVector("_wpos", new Vector4(posw.x, posw.y, posw.z, 0));

        transform.rotation = Quaternion.identity;
	}



    public void setShrink(float x, float y)
    {
        // Does nothing until Update has cached the material.
        if (mat != null)
        {
            mat.SetFloat("_w", x - 10);
            mat.SetFloat("_h", y - 10);
        }
    }
}
