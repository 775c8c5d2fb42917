/*
 * Buckets entities into a grid of cells for neighbour lookup. spaceMgr holds a flat array of
 * navunit cells, sized either from the world extents or, for a sphere, from 360 degrees split into
 * wnum by hnum cells. A cell's index is row j times _wn plus column i, taken from x and z. After
 * init fetches the manager, each spaceObj calls updataSpace to move itself into the cell under its
 * position and copy that cell's members into neightbors.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
// spaceObj----------------------------------
public class navunit
{
    public List<spaceObj> entlist = new List<spaceObj>();
}

public class tpath
{
    public List<Vector3> path;
    
    public Vector3 getclosetdistdp(Vector3 ps,out int idx,out float dst)
    {
        idx = 0;
        dst = 0f;
        return Vector3.zero;
    }
}

public class spaceObj : MonoBehaviour
{
    private spaceMgr mgr;
    public navunit nav;
    public int navidx;
	public bool notinSpace=false;

    private bool needrefresh = true;
    public List<spaceObj> neightbors = new List<spaceObj>();//附近的的实体列表
    public float detectRad = 2f;  //探测半径

    /// <summary>
    /// Joins the cell's list and marks every entity in the cell for a neighbour refresh.
    /// </summary>
    public virtual void spaceRegist(navunit nv)
    {
		if(notinSpace)	return;
        nv.entlist.Add(this);
        for (int i = 0; i < nv.entlist.Count; i++)
        {
            nv.entlist[i].noticeRefresh();
        }
    }

    public virtual void spaceUnRegist(navunit nv)
    {
		if(notinSpace)	return;
        nv.entlist.Remove(this);
        for (int i = 0; i < nv.entlist.Count; i++)
        {
            nv.entlist[i].noticeRefresh();
        }
    }

    public void init()
    {
        mgr = spaceMgr.Instance;
    }

    public virtual Vector3 getWorldSpacePos() { return Vector3.zero; }

    public void updataSpace() { 
		
		if(!notinSpace)
			updataspace1();
		
			
        if (detectRad > 0)
        {
            UpdataNeighbors(detectRad);
        }
    }

    public virtual List<BaseEntity> calcEmyList() 
	{ 
		return null; 
	}

    public virtual bool isEnermyInNav(navunit nv) { return false; }
    
    public void noticeRefresh() { this.needrefresh = true; }
	
    private void UpdataNeighbors(float rad)
    {
        if (this.needrefresh)
        {
            this.needrefresh = false;
        }
        // The list is rebuilt on every call whatever needrefresh says, and it normally includes
        // this object too, since registering adds it to its own cell.
        neightbors.Clear();

        if (nav != null)
        {
            for(int i=0;i<nav.entlist.Count;i++)
            {
				neightbors.Add(nav.entlist[i]);
			}
        }
    }
  
   
    private void updataspace1()
    {
        Vector3 p = Getpos();
        // Example: a 100 by 100 world with wnum = hnum = 10 gives blksz (10,10), and position (25,
        // 0, 37) gives i = 2, j = 3, cand = 32. The int cast truncates toward zero, so small
        // negative coordinates also land in column or row 0.
        int i = (int)(p.x / mgr.blksz.x);
        int j = (int)(p.z / mgr.blksz.y);
        int cand = j * mgr._wn + i;
        // If the index falls outside the array, the object stays in its previous cell.
        if (cand < 0 || cand >= mgr.navs.Length)
        {
            return;
        }

        if (mgr.navs[cand] == null)
        {
            mgr.navs[cand] = new navunit();
        }

        // The old cell is left before nav is reassigned, so the members of both cells are flagged
        // for refresh and the object sits in only one list.
        if (this.nav != mgr.navs[cand])
        {
            this.needrefresh = true;
            if (nav != null)
            {
                this.spaceUnRegist(this.nav);
            }
            nav = mgr.navs[cand];

            this.spaceRegist(nav);
            this.navidx = cand;
        }
    }

    /// <summary>
    /// Returns Atan2 angles in degrees, each in [0, 360] to match the 360/count cells, taken in
    /// sphereTrans local space relative to center.
    /// </summary>
    public UnityEngine.Vector3 cvtSpherePos(Vector3 ps)
    {
        Vector3 ret = ps - mgr.center;
        ret = mgr.sphereTrans.InverseTransformVector(ret);

        // Adding 180 shifts Atan2's range of -180..180 to 0..360. Both angles use ret.y: x is the
        // angle in the local x-y plane and y is the angle in the z-y plane.
        float x = UnityEngine.Mathf.Atan2(ret.y, ret.x) * Mathf.Rad2Deg + 180f;
        float y = Mathf.Atan2(ret.y, ret.z) * Mathf.Rad2Deg + 180f;

        return new Vector3(x,0f,y);
    
    }

    public Vector3 Getpos()
    {
        Vector3 ret = getWorldSpacePos();
        // For a sphere-based manager the position becomes this pair of angles, so the same cell
        // arithmetic divides degrees by blksz.
        if (this.mgr.spacetyp == 1)
        {
            ret = (Vector3)cvtSpherePos(ret);
        }
        return ret;
    }
}



public class spaceMgr {
    private static spaceMgr _ins;

    public navunit[] navs;
    public int _wn;
    public int _hn;
    public int spacetyp = 0;

    public Vector2 blksz = Vector2.zero;
    public Vector3 _worldsize = Vector3.zero;
    public Vector3 center = Vector3.zero;

    public Transform sphereTrans;

    public int SUBDIVISION_THRESHOLD = 2;
    public float CONTACT_THRESHOLD = 0.001f;

    public static spaceMgr Instance
    {
        get
        {
            if (_ins == null)
            {
                return _ins = new spaceMgr();
            }
            return _ins;
        }
    }

    public void initmgr(Vector3 cent,float rad,Transform trns, int wnum, int hnum)
    {
        this.spacetyp = 1;
        this.sphereTrans = trns;
        this.center = cent;

        this._wn = wnum;
        this._hn = hnum;
        // Example: wnum 36 and hnum 18 give cells of 10 by 20 degrees.
        this.blksz = new Vector2(360f / this._wn,360f/ this._hn);
        // The array has one slot more than wnum * hnum, so a computed index equal to wnum * hnum
        // is still accepted.
        this.navs = new navunit[_wn * _hn + 1];
    }

    public void initmgr(Vector3 worldsize, int wnum, int hnum)
    {
        this._worldsize = worldsize;
        this._wn = wnum;
        this._hn = hnum;
        this.blksz = new Vector2(_worldsize.x / _wn, this._worldsize.z / _hn);
        this.navs = new navunit[_wn * _hn + 1];
    }

    public navunit getspace(Vector3 pos)
    {
        int i = (int)(pos.x / blksz.x);
        int j = (int)(pos.z / blksz.y);
        int idx = j * _wn + i;
        if (idx < 0 || idx >= this.navs.Length)
        {
            return null;
        }

        if (navs[idx] == null)
        {
            navs[idx] = new navunit();
        }
        return navs[idx];
    }

    public void release()
    {
        this.navs = null;
    }

    public List<spaceObj> FindEntitys(Vector3 pos, float rad)
    {
        navunit nv = this.getspace(pos);
        if (nv == null)
        {
            return new List<spaceObj>();
        }

        // Only the single cell containing pos is searched. The result is a new list of that cell's
        // entities whose detectRad is positive.
        List<spaceObj> ret = nv.entlist.FindAll((spaceObj x) =>{
            return x.detectRad > 0f;
        });

        return ret;
    }

    public IList<spaceObj> FindEntitys(spaceObj obj,float rad)
    {
        // Returns the live neightbors list from the last updataSpace, not a copy.
        return obj.neightbors;
    }
}
