using UnityEngine;

public class PlaneCtrl : MonoBehaviour {
    private Transform player;
    private float size;
    // Use this for initialization
    void Start () {
        player = PlaneManager.Inst.player;
        size = PlaneManager.Inst.size;
	}
	
	// Update is called once per frame
	void Update () {
       // Removes a tile once it is more than 1.5 tiles from the player on either axis. With size
       // 30, that is 45 units.
       if(Mathf.Abs(this.transform.position.x- player.position.x)>size*1.5f
            || Mathf.Abs(this.transform.position.z - player.position.z) > size * 1.5f)
        {
            Destroy(this.gameObject);
        }
	}
}
