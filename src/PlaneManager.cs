/*
 * Streams ground tiles around the player. Each frame it finds the player's tile on a square grid
 * with cells size units wide. When that tile index changes along x or z, it spawns the next column
 * or row of three tiles ahead through TooLs.AddPlaneChild. PlaneCtrl reads Inst, size and player
 * to remove tiles left behind.
 */
using UnityEngine;

public class PlaneManager : MonoBehaviour
{
    public static PlaneManager Inst;
    public int size = 30;

    public GameObject plane;
    public GameObject parent;
    public Transform player;
    public int lastPx = 0;
    public int lastPz = 0;
    private float plane_Z = -1f;
    private GameObject tmpPlane;

    void Awake()
    {
        Inst = this;
    }
	
	// Update is called once per frame
	void Update ()
    {
        // This is the index of the tile whose centre is nearest the player. With size 30, x=44
        // gives ceil(29/30)=1 and x=46 gives ceil(31/30)=2, so tile 1 covers 15 to 45.
        int px = Mathf.CeilToInt((player.position.x- size* 0.5f) / size);
        int pz = Mathf.CeilToInt((player.position.z-size*0.5f)/size);

        if (px>lastPx)
        {
            TooLs.AddPlaneChild(plane, parent, new Vector3((px + 1) * size, plane_Z, pz * size));
            TooLs.AddPlaneChild(plane, parent, new Vector3(( px + 1) * size, plane_Z, (pz + 1) * size));
            TooLs.AddPlaneChild(plane, parent, new Vector3((px + 1) * size, plane_Z, (pz - 1) * size));

        }
        else if(px<lastPx)
        {
           
            TooLs.AddPlaneChild(plane, parent, new Vector3((px - 1) * size, plane_Z, pz * size));
            TooLs.AddPlaneChild(plane, parent, new Vector3((px - 1) * size, plane_Z, (pz + 1) * size));
            TooLs.AddPlaneChild(plane, parent, new Vector3((px - 1) * size, plane_Z, (pz - 1) * size));

        }


        // This is checked independently of x, so a diagonal step into a new tile runs both blocks.
        if(pz>lastPz)
        {
            TooLs.AddPlaneChild(plane, parent, new Vector3(px * size, plane_Z, (pz + 1) * size));
            TooLs.AddPlaneChild(plane, parent, new Vector3((px + 1) * size, plane_Z, (pz + 1) * size));
            TooLs.AddPlaneChild(plane, parent, new Vector3((px - 1) * size, plane_Z, (pz + 1) * size));
        }
        else if(pz<lastPz)
        {
            TooLs.AddPlaneChild(plane, parent, new Vector3(px * size, plane_Z, (pz - 1) * size));
            TooLs.AddPlaneChild(plane, parent, new Vector3((px + 1) * size, plane_Z, (pz - 1) * size));
            TooLs.AddPlaneChild(plane, parent, new Vector3((px - 1) * size, plane_Z, (pz - 1) * size));
        }
        lastPx = px;
        lastPz = pz;
	}
}
