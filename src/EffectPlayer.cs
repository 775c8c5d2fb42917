using UnityEngine;

/// <summary>
/// On an effect prefab: plays and stops its particle systems. exitTime is how long one play
/// lasts; an effect played by playEff goes back to the pool after it, unless exitTime is 0 (an
/// effect that lasts until it is stopped and despawned, like "invincible").
/// </summary>
public class EffectPlayer : MonoBehaviour
{
    public float exitTime;

    /// <summary>
    /// Spawns effect name from MapManager's pool under parent at local pos and rot, plays it and
    /// returns its ResourceHandle.
    /// </summary>
    public static object playEff(string name, Vector3 pos, Quaternion rot, Transform parent)
    {
        ResourceHandle h = Singleton<MapManager>.instance.SpawnRes(name, pos, rot);
        if (h == null)
        {
            return null;
        }
        if (parent != null)
        {
            h.Raw.SetParent(parent, false);
            h.Raw.localPosition = pos;
            h.Raw.localRotation = rot;
        }
        if (h.efPlayer != null)
        {
            h.efPlayer.Play();
            if (h.efPlayer.exitTime > 0f)
            {
                Singleton<MapManager>.instance.DespawnResource(h, h.efPlayer.exitTime);
            }
        }
        return h;
    }

    public static void despawnEff(ResourceHandle h)
    {
        Singleton<MapManager>.instance.DespawnResource(h);
    }

    public void Play()
    {
        foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>())
        {
            p.Play();
        }
    }

    public void Stop()
    {
        foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>(true))
        {
            p.Stop();
        }
    }
}
