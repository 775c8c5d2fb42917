using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The battle's object pool (fragments, effects, hero models, weapons, wings, life bars ...).
/// SpawnRes hands out an instance of the prefab Resources.Load("Prefabs/" + name), reusing one
/// given back before, else instantiating one, placed and active. DespawnResource deactivates it
/// and keeps it under the pool root for the next SpawnRes of that name. State_gaming builds a
/// manager per battle (the constructor registers it as Singleton instance) and calls doInit,
/// preLoad once the map is up, and doUninit at the end, which destroys every object it made.
/// </summary>
public class MapManager : Singleton<MapManager>
{
    /// <summary>Resources folder of the pooled prefabs: name "fractS" is "Prefabs/fractS".</summary>
    public const string PREFAB_PATH = "Prefabs/";

    /// <summary>Prefabs a battle spawns in numbers, loaded by preLoad.</summary>
    private static readonly string[] PRELOAD = new string[]
    {
        "fractS", "heartB", "heartS", "fractB", "fractanim", "skill_random",
        "expeffect", "healtheffect", "move", "yingzi", "shouji1", "shouji2", "lifebar", "arrow"
    };

    private GameObject mRoot;
    private ComCoroutine mCoroutine;
    private Dictionary<string, Stack<ResourceHandle>> mFree = new Dictionary<string, Stack<ResourceHandle>>();
    private List<ResourceHandle> mAll = new List<ResourceHandle>();

    public void doInit()
    {
        if (mRoot != null)
        {
            return;
        }
        mRoot = new GameObject("MapManager");
        // The battle map loads after this; the root is kept until doUninit destroys it.
        Object.DontDestroyOnLoad(mRoot);
        mCoroutine = mRoot.AddComponent<ComCoroutine>();
    }

    public void preLoad()
    {
        for (int i = 0; i < PRELOAD.Length; i++)
        {
            if (Resources.Load(PREFAB_PATH + PRELOAD[i]) == null)
            {
                Debug.LogWarning("MapManager: no prefab " + PREFAB_PATH + PRELOAD[i]);
            }
        }
    }

    /// <summary>An active instance of prefab name at pos and rot (world), under the pool root.</summary>
    public ResourceHandle SpawnRes(string name, Vector3 pos, Quaternion rot)
    {
        doInit();
        ResourceHandle h = null;
        Stack<ResourceHandle> free;
        if (mFree.TryGetValue(name, out free))
        {
            while (h == null && free.Count > 0)
            {
                h = free.Pop();
                // Gone when something it was parented to was destroyed.
                if (h.Raw == null)
                {
                    h = null;
                }
            }
        }
        if (h == null)
        {
            GameObject prefab = Resources.Load(PREFAB_PATH + name) as GameObject;
            if (prefab == null)
            {
                Debug.LogError("MapManager: no prefab " + PREFAB_PATH + name);
                return null;
            }
            GameObject go = Object.Instantiate<GameObject>(prefab);
            go.name = name;
            h = new ResourceHandle(name, go.transform);
            mAll.Add(h);
        }
        h.Raw.SetParent(mRoot.transform, false);
        h.Raw.position = pos;
        h.Raw.rotation = rot;
        h.spawned = true;
        h.serial++;
        h.Raw.gameObject.SetActive(true);
        return h;
    }

    /// <summary>Gives the object back: stops its effect, deactivates it and keeps it for reuse.</summary>
    public void DespawnResource(ResourceHandle h)
    {
        if (h == null || !h.spawned)
        {
            return;
        }
        h.spawned = false;
        if (h.Raw == null)
        {
            return;
        }
        if (h.efPlayer != null)
        {
            h.efPlayer.Stop();
        }
        h.Raw.gameObject.SetActive(false);
        h.Raw.SetParent(mRoot.transform, false);
        Stack<ResourceHandle> free;
        if (!mFree.TryGetValue(h.name, out free))
        {
            free = new Stack<ResourceHandle>();
            mFree.Add(h.name, free);
        }
        free.Push(h);
    }

    /// <summary>Gives the object back after delay seconds of game time.</summary>
    public void DespawnResource(ResourceHandle h, float delay)
    {
        if (h == null || !h.spawned)
        {
            return;
        }
        if (delay <= 0f)
        {
            DespawnResource(h);
            return;
        }
        mCoroutine.ComStartCoroutine(DespawnLater(h, h.serial, delay));
    }

    /// <summary>Destroys every object this pool made, wherever it is parented now, and the root.</summary>
    public void doUninit()
    {
        for (int i = 0; i < mAll.Count; i++)
        {
            if (mAll[i].Raw != null)
            {
                Object.Destroy(mAll[i].Raw.gameObject);
            }
            mAll[i].spawned = false;
        }
        mAll.Clear();
        mFree.Clear();
        if (mRoot != null)
        {
            Object.Destroy(mRoot);
        }
        mRoot = null;
        mCoroutine = null;
    }

    private IEnumerator DespawnLater(ResourceHandle h, int serial, float delay)
    {
        yield return new WaitForSeconds(delay);
        // Skipped when it was given back and spawned again in the meantime.
        if (h.serial == serial)
        {
            DespawnResource(h);
        }
    }
}
