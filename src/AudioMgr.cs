/*
 * Routes UI, background and effect sounds through three AudioPool instances and a shared cache of
 * loaded clips. Construction runs Init, which finds the three pool roots under Main/AudioRoot,
 * loads the audioSourceObj prefab and builds the pools; if any root is missing the pools stay
 * null, and every method that touches them then throws NullReferenceException. The Play_ methods
 * look a sound id up in the static dictionary, load it through ResourceManager on a miss, then
 * take a free control from the matching pool. The m_bgMute and m_effMute flags, set by SetBGVolume
 * and SetSoundVolume, decide whether playback starts, while the pause, resume, stop and start
 * methods act only on controls a pool reports as in use.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using System.Collections;

// 逻辑播放音频
public class AudioMgr
{


    //伪单例
    public static AudioMgr Instance = new AudioMgr();
    private bool isInitSounds = false;
    /// <summary>
    /// Static, so the cache is shared by every AudioMgr instance and survives a second Init; only
    /// ReleaseAudioClips empties it.
    /// </summary>
    static Dictionary<string, AudioClip> m_audioClipDict = new Dictionary<string, AudioClip>();
    GameObject m_AudioObj = null;
    public bool m_bgMute = false;
    public bool m_effMute = false;
    /// <summary>
    /// UI sounds use uiPool, music uses bgPool, and Play_EFF and Play_Eff_Delay use Eff3Pool; each
    /// pool gets 10 as its Init count.
    /// </summary>
    private AudioPool uiPool;
    private AudioPool bgPool;
    private AudioPool Eff3Pool;
	
	/// <summary>
	/// SetBGVolume and SetSoundVolume only compare their argument with zero, so these defaults
	/// matter to UnMuteAll only because both are above zero and clear the mute flags.
	/// </summary>
	private float m_defaultBGVolume = 0.05f;
	private float m_defaultEffVolume = 0.6f;

    private GameObject uiPoolTarget;
    private GameObject bgPoolTarget;
	private GameObject effPoolTarget;

    private GameObject audioObj;
	
	
    /// <summary>
    /// Runs the DelayPlayAudio coroutines started by Play_Eff_Delay, since this class is not a
    /// MonoBehaviour and cannot start coroutines itself.
    /// </summary>
    CoroutineManager m_CoroutineManager = new CoroutineManager();

	/// <summary>
	/// The static Instance initializer calls this constructor, so Init first runs when the type is
	/// first used, and any later new AudioMgr replaces Instance.
	/// </summary>
	public AudioMgr(){
		Init();
	}


	/// <summary>
	/// 初始化Mgr
	/// </summary>
	public void Init(){
		
        // Keeps Instance pointing at whichever object ran Init last; Init is public and can be
        // called again to find the roots and build new pools.
        Instance = this;
		
        uiPoolTarget = GameObject.Find("Main/AudioRoot/uiPool");
        bgPoolTarget = GameObject.Find("Main/AudioRoot/bgPool");
        effPoolTarget = GameObject.Find("Main/AudioRoot/Eff3Pool");

        // All three roots must exist, otherwise Init returns with the pools still null or still
        // holding their earlier values.
        if (uiPoolTarget == null || bgPoolTarget == null || effPoolTarget == null)
        {
            return;
        }

        audioObj = Resources.Load("AudioPre/audioSourceObj") as GameObject;
        uiPool = new AudioPool();
        uiPool.Init(audioObj, uiPoolTarget.transform, 10);

        bgPool = new AudioPool();
        // Only the background pool gets the extra true argument; the other two pools use
        // AudioPool.Init's default.
        bgPool.Init(audioObj, bgPoolTarget.transform, 10, true);

        Eff3Pool = new AudioPool();
        Eff3Pool.Init(audioObj, effPoolTarget.transform, 10);
	}
	
	void Start () {
	}

    /// <summary>
    /// Hands teardown to ReleaseAudioClips, which clears the clip cache and all three pools.
    /// </summary>
    void OnDestroy()
    {
        ReleaseAudioClips();
    }

    private void InitAudio()
    {
    }

    /// <summary>
    /// 加载资源
    /// </summary>
    /// <param name="soundId"></param>
    public void loadres(string soundId)
    {
		AudioClip clip = null;
        // Loads a clip into the cache without playing it, so a later Play_ call with the same id
        // skips ResourceManager.
        if (!m_audioClipDict.TryGetValue(soundId, out clip))
        {
            clip = ResourceManager.Load<AudioClip>(soundId);
            if (clip != null)
            {
                // Only successful loads are cached, so an id that fails to load is tried again on
                // every call.
                m_audioClipDict.Add(soundId, clip);
            }
        }
    }

    /// <summary>
    /// 预加载指定音频
    /// </summary>
    public void preload()
    {
        //判断并预加载各种音效
        #region 预加载允许预加载的的音效
        loadres("BG_Atk");
        loadres("BG_BigExp");
        loadres("BG_Dash");
        loadres("BG_Exp");
        loadres("BG_HeartBlood");
        loadres("BG_Hit");
        loadres("BG_Hit01");
        loadres("BG_Hit02");
        loadres("BG_Hit03");
        loadres("BG_Hit04");
        loadres("BG_Hit05");
        loadres("BG_Levelup01");
        loadres("BG_Swoosh");
        #endregion

    }

    /// <summary>
    /// 暂停全部背景声音
    /// </summary>
    public void PauseAll()
    {
		// Pauses only sources that are playing, in all three pools, so a later ResumeAll can
		// continue each one from where it stopped.
		List<AudioSourceControl> Eff3Objs = Eff3Pool.GetUsingAudioSourceControlList();
		foreach (var item in Eff3Objs)
		{
			if (item.audioSource.isPlaying)
			{
				item.audioSource.Pause();
			}
		}
		
		
		List<AudioSourceControl> BGObjs = bgPool.GetUsingAudioSourceControlList();
		foreach (var item in BGObjs)
		{
			if (item.audioSource.isPlaying)
			{
				item.audioSource.Pause();
			}
		}
		
        List<AudioSourceControl> uiObjs = uiPool.GetUsingAudioSourceControlList();
        foreach (var item in uiObjs)
        {
            if (item.audioSource.isPlaying)
            {
                item.audioSource.Pause();
            }
        }
    }

    /// <summary>
    /// 暂停背景声音
    /// </summary>
    public void PauseBG()
    {
        List<AudioSourceControl> BGObjs = bgPool.GetUsingAudioSourceControlList();
        foreach (var item in BGObjs)
        {
            if (item.audioSource.isPlaying)
            {
                item.audioSource.Pause();
            }
        }
    }

    /// <summary>
    /// 暂停音效声音
    /// </summary>
    public void PauseEff()
    {
        // Despite covering effects, this also pauses the UI pool; ResumeEff undoes both pools the
        // same way.
        List<AudioSourceControl> Eff3Objs = Eff3Pool.GetUsingAudioSourceControlList();
        foreach (var item in Eff3Objs)
        {
            if (item.audioSource.isPlaying)
            {
                item.audioSource.Pause();
            }
        }
        List<AudioSourceControl> UIObjs = uiPool.GetUsingAudioSourceControlList();
        foreach (var item in UIObjs)
        {
            if (item.audioSource.isPlaying)
            {
                item.audioSource.Pause();
            }
        }
    }

    /// <summary>
    /// 恢复背景声音
    /// </summary>
    public void ResumeBG()
    {
        List<AudioSourceControl> BGObjs = bgPool.GetUsingAudioSourceControlList();
        foreach (var item in BGObjs)
        {
            // Any in-use source that is not playing is unpaused, including one that merely
            // finished, since isPlaying does not tell paused and finished apart.
            if (!item.audioSource.isPlaying)
            {
                item.audioSource.UnPause();
            }
        }
    }

    /// <summary>
    /// 恢复音效播放
    /// </summary>
    public void ResumeEff()
    {
        List<AudioSourceControl> Eff3Objs = Eff3Pool.GetUsingAudioSourceControlList();
        foreach (var item in Eff3Objs)
        {
            if (!item.audioSource.isPlaying)
            {
                item.audioSource.UnPause();
            }
        }
        List<AudioSourceControl> UIObjs = uiPool.GetUsingAudioSourceControlList();
        foreach (var item in UIObjs)
        {
            if (!item.audioSource.isPlaying)
            {
                item.audioSource.UnPause();
            }
        }
    }

    /// <summary>
    /// 恢复背景声音播放
    /// </summary>
    public void ResumeAll()
    {
		List<AudioSourceControl> Eff3Objs = Eff3Pool.GetUsingAudioSourceControlList();
		foreach (var item in Eff3Objs)
		{
			if (!item.audioSource.isPlaying)
			{
				item.audioSource.UnPause();
			}
		}
		
		
		List<AudioSourceControl> BGObjs = bgPool.GetUsingAudioSourceControlList();
		foreach (var item in BGObjs)
		{
			if (!item.audioSource.isPlaying)
			{
				item.audioSource.UnPause();
			}
		}
		List<AudioSourceControl> uiObjs = uiPool.GetUsingAudioSourceControlList();
		foreach (var item in uiObjs)
		{
			if (!item.audioSource.isPlaying)
			{
				item.audioSource.UnPause();
			}
		}
    }

    /// <summary>
    /// 判断当前是否全部静音
    /// </summary>
    /// <returns></returns>
    public bool isMuteAll()
    {
        // True only when both flags are set; muting just one channel leaves this false.
        return m_bgMute && m_effMute;
    }

    /// <summary>
    /// 背景声音和音效都静音
    /// </summary>
    public void MuteAll()
    {
        // Passing zero sets both mute flags, which blocks new Play_ calls, and PauseAll then
        // pauses sounds already playing.
        SetBGVolume(0);
        SetSoundVolume(0);
        PauseAll();
    }

    /// <summary>
    /// 背景声音和音效都不静音
    /// </summary>
    public void UnMuteAll()
    {
        // Both defaults are above zero, so this clears both mute flags before resuming every pool.
        SetBGVolume(m_defaultBGVolume);
        SetSoundVolume(m_defaultEffVolume);
        ResumeAll();
    }

    /// <summary>
    /// 停止所有声音
    /// </summary>
    public void StopAll()
    {
        // Mutes effect and background controls rather than stopping them; UI sounds are left as
        // they are.
        StopEff();
        StopBG();
    }

    /// <summary>
    /// 停止指定声音
    /// </summary>
    /// <param name="name"></param>
    public void Stop(string name)
    {
        List<AudioSourceControl> Eff3Objs = Eff3Pool.GetUsingAudioSourceControlList();
        for (int i = 0; i < Eff3Objs.Count; i++)
        {
            // Substring match on effect controls only, so a name such as Hit stops every effect
            // control whose name contains Hit, for example Hit01 as well.
            if (Eff3Objs[i].name.Contains(name))
            {
                Eff3Objs[i].stopPlaying();
            }
        }
    }

    /// <summary>
    /// 停止背景声音
    /// </summary>
    public void StopBG()
    {
        List<AudioSourceControl> BGObjs = bgPool.GetUsingAudioSourceControlList();
        for (int i = 0; i < BGObjs.Count; i++)
        {
            // Only mutes each in-use source; playback continues silently and StartBG turns the
            // sound back on.
            BGObjs[i].Mute(true);
        }
    }

    /// <summary>
    /// 停止音效播报
    /// </summary>
    public void StopEff()
    {
        List<AudioSourceControl> Eff3Objs = Eff3Pool.GetUsingAudioSourceControlList();
        for (int i = 0; i < Eff3Objs.Count; i++)
        {
            Eff3Objs[i].Mute(true);
        }
    }

    /// <summary>
    /// 打开背景声音
    /// </summary>
    public void StartBG()
    {
        List<AudioSourceControl> BGObjs = bgPool.GetUsingAudioSourceControlList();
        for (int i = 0; i < BGObjs.Count; i++)
        {
            BGObjs[i].Mute(false);
        }
    }

    /// <summary>
    /// 打开音效声音
    /// </summary>
    public void StartEff()
    {
        List<AudioSourceControl> Eff3Objs = Eff3Pool.GetUsingAudioSourceControlList();
        for (int i = 0; i < Eff3Objs.Count; i++)
        {
            Eff3Objs[i].Mute(false);
        }
    }

    /// <summary>
    /// 获取背景声是否静音
    /// </summary>
    /// <returns></returns>
    public bool isBgMute()
    {
        return m_bgMute;
    }

    /// <summary>
    /// 播放UI声音
    /// </summary>
    /// <param name="soundId">声音id</param>
    /// <param name="vol">左右声道，(-1,1)表示左右震动，0是正常</param>
    /// <param name="targetTrans">播放声音挂点</param>
    /// <returns></returns>
    public AudioSourceControl Play_UI(string soundId, float vol, Transform targetTrans = null)
    {
        // The isSoundOn PlayerPrefs key, defaulting to 1, turns UI sounds off when set to 0;
        // Play_EFF does not check this key.
        if (PlayerPrefs.GetInt("isSoundOn", 1) == 0)
        {
            return null;
        }
        // The literal "[]" is treated like an empty id and plays nothing.
        if (String.IsNullOrEmpty(soundId) || soundId.Equals("[]"))
        {
            return null;
        }
        if (!m_effMute)
        {
            AudioClip clip = null;
            if (!m_audioClipDict.TryGetValue(soundId, out clip))
            {
                clip = ResourceManager.Load<AudioClip>(soundId);
                if (clip != null)
                {
                    m_audioClipDict.Add(soundId, clip);
                }
            }
            if (clip == null)
            {
                return null;
            }
            AudioSourceControl control = uiPool.GetFreeAudioSourceControl();
            // Inside this branch m_effMute is always false, so the control is always unmuted,
            // undoing any earlier StopEff mute on a reused control.
            control.Mute(m_effMute);
            // The UI_ prefix on the pooled object's name tells UI sounds apart from EFF_ and BG_
            // ones.
            control.audioSourceObject.name = "UI_" + clip.name;
            control.Play(clip, targetTrans, vol);
            return control;
        }
        return null;
    }


    /// <summary>
    /// 播放特效声音
    /// </summary>
    /// <param name="soundId">声音id</param>
    /// <param name="vol">左右声道，(-1,1)表示左右震动，0是正常</param>
    /// <param name="targetTrans">播放声音挂点</param>
    /// <returns></returns>
    public AudioSourceControl Play_EFF(String soundId, float vol, Transform targetTrans = null)
    {
        //检测是否在快速推进状态下
        if (LockStepMain.inImmCatchUpMode)
        {
            // Effects are not played while LockStepMain.inImmCatchUpMode is set, so no sound piles
            // up while the simulation runs ahead.
            return null;
        }
        // Unlike Play_UI, there is no PlayerPrefs check here; only m_effMute blocks effects.
        if (String.IsNullOrEmpty(soundId) || soundId.Equals("[]"))
        {
            return null;
        }
        if (!m_effMute)
        {
            AudioClip clip = null;
            if (!m_audioClipDict.TryGetValue(soundId, out clip))
            {
                clip = ResourceManager.Load<AudioClip>(soundId);
                if (clip != null)
                {
                    m_audioClipDict.Add(soundId, clip);
                }
            }
            if (clip == null)
            {
                return null;
            }
            AudioSourceControl control = Eff3Pool.GetFreeAudioSourceControl();
            control.Mute(m_effMute);
            control.audioSourceObject.name = "EFF_" + clip.name;
            control.Play(clip, targetTrans, vol);
            return control;
        }
        return null;
    }

    /// <summary>
    /// 播放背景声音
    /// </summary>
    /// <param name="soundId">声音id</param>
    /// <param name="volume">范围(0~100)</param>
    /// <returns></returns>
    public AudioSourceControl Play_BG(String soundId, int volume = 100, int fadeinspeed = 0)
    {
        if (PlayerPrefs.GetInt("isBGMOn", 1) == 0)
        {
            return null;
        }
        if (String.IsNullOrEmpty(soundId) || soundId.Equals("[]"))
        {
            return null;
        }
        if (!m_bgMute)
        {
            // The control is taken from the pool before the clip is loaded, so a missing clip
            // still uses up a control.
            AudioSourceControl control = bgPool.GetFreeAudioSourceControl();

            AudioClip clip = null;
            if (!m_audioClipDict.TryGetValue(soundId, out clip))
            {
                clip = ResourceManager.Load<AudioClip>(soundId);
                if (clip != null)
                {
                    m_audioClipDict.Add(soundId, clip);
                }
            }
            // Always false inside this branch, so a control that StopBG muted becomes audible
            // again when reused.
            control.Mute(m_bgMute);
            // When the clip failed to load, the raw sound id is used in the name instead of the
            // clip name.
            control.audioSourceObject.name = "BG_" + (clip != null ? clip.name : soundId);
            // Background sources always loop, whether they start with Play or FadeIn.
            control.audioSource.loop = true;
            if (clip != null)
            {
                // A positive fadeinspeed chooses FadeIn; zero or negative starts at once with
                // Play, and volume is passed on unchanged as a 0 to 100 value.
                if (fadeinspeed > 0)
                {
                    control.FadeIn(clip, null, volume, fadeinspeed);
                }
                else
                {
                    control.Play(clip, null, volume);
                }
            }
            // Returned even when the clip is null, in which case the control is named and set to
            // loop but never starts playing.
            return control;
        }
        return null;
    }


    /// <summary>
    /// 延迟播放特效声音
    /// </summary>
    /// <param name="soundId">声音id</param>
    /// <param name="vol">左右声道，(-1,1)表示左右震动，0是正常</param>
    /// <param name="targetTrans">播放声音挂点</param>
    /// <returns></returns>
    public AudioSourceControl Play_Eff_Delay(String soundId, float delayTime, float duration, float vol, Transform targetTrans = null)
    {
        // Neither the catch-up mode nor the isSoundOn key is checked here, unlike Play_EFF and
        // Play_UI.
        if (String.IsNullOrEmpty(soundId) || soundId.Equals("[]"))
        {
            return null;
        }
        if (!m_effMute)
        {
            AudioClip clip = null;
            if (!m_audioClipDict.TryGetValue(soundId, out clip))
            {
                clip = ResourceManager.Load<AudioClip>(soundId);
                if (clip != null)
                {
                    m_audioClipDict.Add(soundId, clip);
                }
            }
            if (clip == null)
            {
                return null;
            }
            AudioSourceControl control = Eff3Pool.GetFreeAudioSourceControl();
            control.Mute(m_effMute);
            control.audioSourceObject.name = "EFF_" + clip.name;
            // AudioSource.time is the playback position in seconds, so duration sets where in the
            // clip playback begins, not how long it lasts.
            control.audioSource.time = duration;
            if (delayTime > 0)
            {
                // With a positive delayTime the control is returned before it plays; for example
                // delayTime 1.5 starts the clip after 1.5 seconds.
                m_CoroutineManager.StartCoroutine(DelayPlayAudio(control, clip, targetTrans, vol, delayTime),true);
            }
            else
            {
                control.Play(clip, targetTrans, vol);
            }
            return control;
        }
        return null;
    }

    /// <summary>
    /// 声音延时器
    /// </summary>
    /// <param name="control"></param>
    /// <param name="clip"></param>
    /// <param name="targetTrans"></param>
    /// <param name="vol"></param>
    /// <param name="time"></param>
    /// <returns></returns>
    private IEnumerator DelayPlayAudio(AudioSourceControl control, AudioClip clip, Transform targetTrans, float vol, float time)
    {
        // WaitForSeconds uses scaled time, so changing Time.timeScale also stretches or shortens
        // the delay.
        yield return new WaitForSeconds(time);
        control.Play(clip, targetTrans, vol);
    }

    public void SetBGVolume(float volume)
    {
		// Only the mute flag changes; zero or below mutes, any positive value unmutes, and the
		// value itself is not stored or applied to any source.
		if(volume<=0){
			m_bgMute = true;
		}else{
			m_bgMute = false;
		}
    }

    public bool isEffMute()
    {
        return m_effMute;
    }

    public void SetSoundVolume(float volume)
    {
		// Same zero check as SetBGVolume, applied to the flag shared by UI and effect sounds.
		if(volume<=0){
			m_effMute = true;
		}
		else{
			m_effMute = false;
		}
    }

    /// <summary>
    /// 释放输入音频，一般是跳转场景的时候触发
    /// </summary>
    public void ReleaseAudioClips()
    {
        // The cache and pools are emptied before UnloadUnusedAssets, so their references no longer
        // keep the clips loaded when Unity looks for unused assets.
        m_audioClipDict.Clear();
        bgPool.ReleaseAll();
        uiPool.ReleaseAll();
        Eff3Pool.ReleaseAll();
        // The cleared cache means each sound id loads again from ResourceManager the next time it
        // is played.
        Resources.UnloadUnusedAssets();
    }
}
