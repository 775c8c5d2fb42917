using UnityEngine;

/// <summary>
/// One object of MapManager's pool, for its whole life: Raw is its transform, efPlayer its
/// EffectPlayer (null when the prefab has none). Release gives it back to the pool.
/// </summary>
public class ResourceHandle
{
    public Transform Raw;
    public EffectPlayer efPlayer;
    /// <summary>Prefab name it was spawned from; the pool's key.</summary>
    internal string name;
    /// <summary>Out in the map (not in the pool).</summary>
    internal bool spawned;
    /// <summary>Counts the spawns, so a delayed despawn skips an object spawned again meanwhile.</summary>
    internal int serial;

    internal ResourceHandle(string name, Transform raw)
    {
        this.name = name;
        Raw = raw;
        efPlayer = raw.GetComponent<EffectPlayer>();
    }

    public void Release()
    {
        Singleton<MapManager>.instance.DespawnResource(this);
    }
}
