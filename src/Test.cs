/*
 * Each frame, spawns the assigned object once at the origin, then clears it.
 */
using UnityEngine;

public class Test : MonoBehaviour {
	public Object go;

	void Start () {
		
	}
	
	void Update () {
		if (go!=null)
		{
			GameObject newgo = go as GameObject;
			Instantiate(newgo, Vector3.zero, Quaternion.identity);


            go = null;
		}
	}
}
