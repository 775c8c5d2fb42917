/*
 * Tests AudioMgr against a scene it builds itself: a Main/AudioRoot object with the uiPool, bgPool
 * and Eff3Pool children, under which each played sound's control must sit. Each test gets a fresh
 * manager and its own empty settings folder, so mute and volume state from one test never reaches
 * the next. AssertPlays is the shared check: it reads the pool from the control's parent name and
 * splits "playing" into the control's own flag and whether the source is really heard. Sounds are
 * stepped by ticking the headless host, which drives the fades.
 */
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>
/// AudioMgr's three pools under Main/AudioRoot (the start scene's part it finds), with the
/// prefab AudioPre/audioSourceObj and the clips from Resources; the voice join of a match.
/// </summary>
public class AudioTests : IDisposable
{
    private readonly AudioMgr mgr;

    public AudioTests()
    {
        // Reset comes first so the scene is empty before the pools are built and the manager looks
        // for them.
        HeadlessHost.Reset();
        Prefs(null);
        // Cleared because a test left in catch-up mode would make every effect play return null.
        LockStepMain.inImmCatchUpMode = false;
        Transform root = new GameObject("AudioRoot").transform;
        root.SetParent(new GameObject("Main").transform);
        foreach (string pool in new[] { "uiPool", "bgPool", "Eff3Pool" })
        {
            new GameObject(pool).transform.SetParent(root);
        }
        // The manager has to be created after its pools exist; the assert checks that the
        // constructor itself registers the singleton.
        mgr = new AudioMgr();
        Assert.Same(mgr, AudioMgr.Instance);
    }

    public void Dispose()
    {
        HeadlessHost.PersistentDataPath = null;
        // Deletes every per-test folder at once, since they all live under this one root.
        Directory.Delete(PrefsRoot, true);
    }

    private static readonly string PrefsRoot = Path.Combine(Path.GetTempPath(), "audio-tests");

    /// <summary>Fresh player settings (the PlayerPrefs file's JSON, none = defaults).</summary>
    private static void Prefs(string json)
    {
        // A new GUID folder per call, so even a second call within one test starts from an empty
        // settings file.
        string dir = Path.Combine(PrefsRoot, Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        if (json != null)
        {
            File.WriteAllText(Path.Combine(dir, "PlayerPrefs.json"), json);
        }
        // Set last, after the file is written, so the path never points at a folder whose settings
        // are incomplete.
        HeadlessHost.PersistentDataPath = dir;
    }

    private static void AssertPlays(AudioSourceControl c, string pool, string clip, bool audible = true)
    {
        Assert.NotNull(c);
        Assert.Equal(pool, c.transform.parent.name);
        Assert.Equal(clip, c.audioSource.clip.name);
        Assert.True(c.isPlaying);
        // Audible means the source is both playing and unmuted; a stopped slot is muted rather
        // than halted, so the two must be checked together.
        Assert.Equal(audible, c.audioSource.isPlaying && !c.audioSource.mute);
    }

    [Fact]
    public void Plays_ui_effect_and_background_into_free_slots()
    {
        AudioSourceControl ui = mgr.Play_UI("BG_Click", 1f);
        AudioSourceControl ui2 = mgr.Play_UI("UI_Sound_Close", 1f);
        Transform hero = new GameObject("hero").transform;
        hero.position = new Vector3(3, 0, 4);
        AudioSourceControl eff = mgr.Play_EFF("BG_Hit", 1f, hero);
        AudioSourceControl bg = mgr.Play_BG("BG_Loading", 1, 0);
        AssertPlays(ui, "uiPool", "BG_Click");
        AssertPlays(ui2, "uiPool", "UI_Sound_Close");
        Assert.NotSame(ui, ui2);
        AssertPlays(eff, "Eff3Pool", "BG_Hit");
        Assert.Equal(hero.position, eff.transform.position);
        AssertPlays(bg, "bgPool", "BG_Loading");
        Assert.True(bg.audioSource.loop);
        // With the arguments 1 and 0 the control takes the name "BG_" plus the clip name.
        Assert.Equal("BG_BG_Loading", bg.name);

        // While the lockstep catches up, effects are skipped.
        LockStepMain.inImmCatchUpMode = true;
        Assert.Null(mgr.Play_EFF("BG_Hit", 1f));
    }

    [Fact]
    public void Mute_and_pause_stop_sounds_and_unmute_and_resume_bring_them_back()
    {
        AudioSourceControl ui = mgr.Play_UI("BG_Click", 1f);
        AudioSourceControl eff = mgr.Play_EFF("BG_Atk", 1f);
        AudioSourceControl bg = mgr.Play_BG("BG_Fighting");

        mgr.MuteAll();
        Assert.True(mgr.isMuteAll());
        Assert.False(ui.audioSource.isPlaying || eff.audioSource.isPlaying || bg.audioSource.isPlaying);
        // While everything is muted, new UI and music plays return null instead of a silent slot.
        Assert.Null(mgr.Play_UI("BG_Click", 1f));
        Assert.Null(mgr.Play_BG("BG_Loading"));
        mgr.UnMuteAll();
        AssertPlays(ui, "uiPool", "BG_Click");
        AssertPlays(eff, "Eff3Pool", "BG_Atk");
        AssertPlays(bg, "bgPool", "BG_Fighting");

        mgr.PauseBG();
        Assert.False(bg.audioSource.isPlaying);
        Assert.True(eff.audioSource.isPlaying);
        mgr.ResumeBG();
        mgr.PauseEff();
        Assert.False(eff.audioSource.isPlaying || ui.audioSource.isPlaying);
        Assert.True(bg.audioSource.isPlaying);
        mgr.ResumeEff();
        mgr.StopBG();
        // StopBG mutes the music instead of halting it, and StartBG must unmute it again.
        Assert.True(bg.audioSource.mute);
        mgr.StartBG();
        AssertPlays(ui, "uiPool", "BG_Click");
        AssertPlays(eff, "Eff3Pool", "BG_Atk");
        AssertPlays(bg, "bgPool", "BG_Fighting");
    }

    [Fact]
    public void StopAll_stops_every_effect_and_music_slot()
    {
        AudioSourceControl[] effs = new AudioSourceControl[10];
        for (int i = 0; i < effs.Length; i++)
        {
            // i % 5 + 1 cycles the clips BG_Hit01 to BG_Hit05, so effs[2] plays BG_Hit03 and
            // effs[3] plays BG_Hit04.
            effs[i] = mgr.Play_EFF("BG_Hit0" + (i % 5 + 1), 1f);
        }
        AudioSourceControl bg = mgr.Play_BG("BG_Loading");
        mgr.StopAll();
        Assert.All(effs, c => Assert.True(c.audioSource.mute));
        Assert.True(bg.audioSource.mute);
        // Stopping by clip name must hit only the slots that play that clip.
        mgr.Stop("BG_Hit03");
        Assert.False(effs[2].isPlaying);
        Assert.True(effs[3].isPlaying);
    }

    [Fact]
    public void Volume_settings_apply()
    {
        mgr.SetSoundVolume(0);
        Assert.True(mgr.isEffMute());
        Assert.Null(mgr.Play_UI("BG_Click", 1f));
        Assert.Null(mgr.Play_EFF("BG_Dash", 1f));
        AssertPlays(mgr.Play_BG("BG_Loading"), "bgPool", "BG_Loading");
        mgr.SetSoundVolume(0.6f);
        mgr.SetBGVolume(0);
        Assert.True(mgr.isBgMute());
        Assert.Null(mgr.Play_BG("BG_Loading"));
        AssertPlays(mgr.Play_EFF("BG_Dash", 0.5f), "Eff3Pool", "BG_Dash");
        mgr.SetBGVolume(0.05f);
        // With the sound volume at 0.6, a UI play asked for 0.5 still gets 0.5.
        Assert.Equal(0.5f, mgr.Play_UI("BG_Click", 0.5f).audioSource.volume);

        // The player's settings turn UI sounds and music off.
        Prefs("{\"isSoundOn\":0,\"isBGMOn\":0}");
        Assert.Null(mgr.Play_UI("BG_Click", 1f));
        Assert.Null(mgr.Play_BG("BG_Loading"));
    }

    [Fact]
    public void Voice_join_reaches_the_state_handler_on_the_next_poll()
    {
        Harness.Boot();
        State_gaming state = new State_gaming();
        // voiceOk is private, so it is read by reflection; it stays false until a frame's poll
        // delivers the join.
        FieldInfo voiceOk = typeof(State_gaming).GetField("voiceOk", BindingFlags.NonPublic | BindingFlags.Instance);
        state.VoiceJoinRoom("7");
        Assert.False((bool)voiceOk.GetValue(state));
        // MainCSharp.Update polls the voice engine every frame.
        Assert.True(Harness.TickUntil(() => (bool)voiceOk.GetValue(state), 3, 0));
    }

    [Fact]
    public void A_busy_pool_hands_out_its_oldest_slot_and_never_null()
    {
        AudioSourceControl first = mgr.Play_UI("BG_Click", 1f);
        // Together with first, these ten plays take ten distinct slots; the eleventh play must
        // reuse the oldest one.
        for (int i = 0; i < 9; i++)
        {
            Assert.NotSame(first, mgr.Play_UI("BG_Click", 1f));
        }
        AudioSourceControl eleventh = mgr.Play_UI("UI_Sound_Click", 1f);
        Assert.Same(first, eleventh);
        AssertPlays(eleventh, "uiPool", "UI_Sound_Click");
    }

    [Fact]
    public void Music_after_many_scene_changes_is_audible()
    {
        // Each scene change stops (mutes) the music and starts a new track (Loading.Init); once
        // every slot holds a muted track, the slot reused must not stay muted.
        AudioSourceControl bg = null;
        for (int i = 0; i < 12; i++)
        {
            mgr.StopAll();
            // The loop runs twelve times and i = 11 is odd, so the last track is BG_Fighting.
            bg = mgr.Play_BG(i % 2 == 0 ? "BG_Loading" : "BG_Fighting");
        }
        AssertPlays(bg, "bgPool", "BG_Fighting");
    }

    [Fact]
    public void Fades_reach_their_volumes()
    {
        AudioSourceControl bg = mgr.Play_BG("BG_Loading", 1, 2);
        // The fade starts from silence.
        Assert.Equal(0f, bg.audioSource.volume);
        HeadlessHost.Tick(30);
        // After 30 of the 61 frames the volume is about halfway up.
        Assert.InRange(bg.audioSource.volume, 0.4f, 0.6f);
        HeadlessHost.Tick(31);
        Assert.Equal(1f, bg.audioSource.volume);
        bg.FadeOut(1f);
        HeadlessHost.Tick(31);
        Assert.Equal(0f, bg.audioSource.volume);
        Assert.False(bg.isPlaying || bg.audioSource.isPlaying);
        // A faded-out slot counts as free, so the next music play reuses it.
        Assert.Same(bg, mgr.Play_BG("BG_Fighting"));
    }
}
