using UnityEngine;

/// <summary>
/// One pooled sound player: an AudioSource on its own object under a pool root. isPlaying marks
/// the slot as taken (also while paused or muted) until stopPlaying or Clear frees it. Fades run
/// in Update over the frames of the given time. Each play and each mute of a playing slot is
/// logged ("Audio: &lt;pool&gt; plays ...").
/// </summary>
public class AudioSourceControl : MonoBehaviour
{
    public AudioSource audioSource;
    public GameObject audioSourceObject;
    public bool isPlaying;

    private float mFadeFrom;
    private float mFadeTo;
    private float mFadeTime;
    private float mFadeElapsed;
    private bool mFading;
    private bool mStopAfterFade;

    void Awake()
    {
        audioSourceObject = gameObject;
        audioSource = GetComponent<AudioSource>();
        if (audioSource == null)
        {
            audioSource = gameObject.AddComponent<AudioSource>();
        }
    }

    /// <summary>
    /// Plays clip at vol (0..1, as AudioSource.volume clamps it) from parent's position, or where
    /// the slot is when parent is null. A null clip leaves the slot free.
    /// </summary>
    public void Play(AudioClip clip, Transform parent, float vol)
    {
        mFading = false;
        if (clip == null)
        {
            return;
        }
        if (parent != null)
        {
            transform.position = parent.position;
        }
        audioSource.clip = clip;
        audioSource.volume = Mathf.Clamp01(vol);
        audioSource.Play();
        isPlaying = true;
        Debug.Log("Audio: " + PoolName() + " plays " + clip.name + " (" + name + ", volume " + audioSource.volume + (audioSource.loop ? ", loop" : "") + ")");
    }

    /// <summary>Starts clip silent and raises it to volume over time seconds.</summary>
    public void FadeIn(AudioClip clip, Transform parent, float volume, float time)
    {
        Play(clip, parent, 0f);
        if (!isPlaying)
        {
            return;
        }
        StartFade(Mathf.Clamp01(volume), time, false);
    }

    /// <summary>Lowers the volume to 0 over time seconds, then stops and frees the slot.</summary>
    public void FadeOut(float time)
    {
        if (!isPlaying)
        {
            return;
        }
        StartFade(0f, time, true);
    }

    public void Pause(bool pause)
    {
        if (pause)
        {
            audioSource.Pause();
        }
        else
        {
            audioSource.UnPause();
        }
    }

    public void Mute(bool mute)
    {
        if (audioSource.mute != mute && isPlaying)
        {
            Debug.Log("Audio: " + PoolName() + (mute ? " mutes " : " unmutes ") + name);
        }
        audioSource.mute = mute;
    }

    public void stopPlaying()
    {
        mFading = false;
        audioSource.Stop();
        isPlaying = false;
    }

    /// <summary>Stops, drops the clip (so it can be unloaded) and frees the slot.</summary>
    public void Clear()
    {
        stopPlaying();
        audioSource.clip = null;
    }

    void Update()
    {
        if (!mFading)
        {
            return;
        }
        mFadeElapsed += Time.deltaTime;
        float t = mFadeTime > 0f ? mFadeElapsed / mFadeTime : 1f;
        audioSource.volume = Mathf.Lerp(mFadeFrom, mFadeTo, t);
        if (t < 1f)
        {
            return;
        }
        mFading = false;
        if (mStopAfterFade)
        {
            stopPlaying();
        }
    }

    private string PoolName()
    {
        return transform.parent != null ? transform.parent.name : "audio";
    }

    private void StartFade(float to, float time, bool stopAfter)
    {
        mFadeFrom = audioSource.volume;
        mFadeTo = to;
        mFadeTime = time;
        mFadeElapsed = 0f;
        mStopAfterFade = stopAfter;
        mFading = true;
        if (time <= 0f)
        {
            Update();
        }
    }
}
