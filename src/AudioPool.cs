using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A fixed set of AudioSourceControl slots under one parent (AudioMgr has one for UI, one for
/// background music and one for effects). A slot is taken while its control's isPlaying is set.
/// The engine's sources never finish on their own here, so when every slot is taken the one
/// handed out longest ago is stopped and handed out again: GetFreeAudioSourceControl never
/// returns null.
/// </summary>
public class AudioPool
{
    private List<AudioSourceControl> mControls = new List<AudioSourceControl>();
    private List<long> mHandedAt = new List<long>();
    private List<AudioSourceControl> mUsing = new List<AudioSourceControl>();
    private long mHandouts;

    /// <summary>
    /// Builds count slots from prefab (an object with an AudioSource; a bare object when null)
    /// under parent. Background slots loop.
    /// </summary>
    public void Init(GameObject prefab, Transform parent, int count, bool bg = false)
    {
        mControls.Clear();
        mHandedAt.Clear();
        for (int i = 0; i < count; i++)
        {
            GameObject go = prefab != null ? Object.Instantiate<GameObject>(prefab) : new GameObject("audioSourceObj");
            go.transform.SetParent(parent, false);
            AudioSourceControl control = go.GetComponent<AudioSourceControl>();
            if (control == null)
            {
                control = go.AddComponent<AudioSourceControl>();
            }
            control.audioSource.loop = bg;
            mControls.Add(control);
            mHandedAt.Add(0);
        }
    }

    /// <summary>The slots now taken, in pool order.</summary>
    public List<AudioSourceControl> GetUsingAudioSourceControlList()
    {
        mUsing.Clear();
        for (int i = 0; i < mControls.Count; i++)
        {
            if (mControls[i] != null && mControls[i].isPlaying)
            {
                mUsing.Add(mControls[i]);
            }
        }
        return mUsing;
    }

    public AudioSourceControl GetFreeAudioSourceControl()
    {
        int oldest = -1;
        for (int i = 0; i < mControls.Count; i++)
        {
            if (mControls[i] == null)
            {
                continue;
            }
            if (!mControls[i].isPlaying)
            {
                return HandOut(i);
            }
            if (oldest < 0 || mHandedAt[i] < mHandedAt[oldest])
            {
                oldest = i;
            }
        }
        if (oldest >= 0)
        {
            mControls[oldest].stopPlaying();
            return HandOut(oldest);
        }
        // Every slot was destroyed (or none was built): a new one keeps the caller going.
        mControls.Add(new GameObject("audioSourceObj").AddComponent<AudioSourceControl>());
        mHandedAt.Add(0);
        return HandOut(mControls.Count - 1);
    }

    /// <summary>Stops every slot and drops its clip; the slots stay for later plays.</summary>
    public void ReleaseAll()
    {
        for (int i = 0; i < mControls.Count; i++)
        {
            if (mControls[i] != null)
            {
                mControls[i].Clear();
            }
        }
    }

    private AudioSourceControl HandOut(int i)
    {
        mHandedAt[i] = ++mHandouts;
        return mControls[i];
    }
}
