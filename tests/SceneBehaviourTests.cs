/*
 * Builds a small scene in code, places game MonoBehaviours on new objects, and advances frames
 * with HeadlessHost.Tick. After each step it checks what the behaviours did to positions,
 * materials, active flags, static fields and PlayerPrefs. Every check lives in PlaceAndRun, which
 * the single test hands to Harness.Logged so that anything thrown during a frame appears in the
 * captured log. Make creates and places objects, and the two Near overloads compare within a
 * tolerance. Later sections reuse objects from earlier ones, such as the walker transform.
 */
using System;
using System.Collections;
using UnityEngine;
using Xunit;

/// <summary>
/// The MonoBehaviours a scene or prefab holds, placed on objects and run by the engine
/// stand-in's frames; each does its work.
/// </summary>
public class SceneBehaviourTests
{
    /// <summary>
    /// The position is set after parenting and in world space, so a child made with
    /// default(Vector3) lands at the world origin whatever its parent's position.
    /// </summary>
    static GameObject Make(string name, Vector3 position = default(Vector3), Transform parent = null)
    {
        GameObject go = new GameObject(name);
        go.transform.SetParent(parent, false);
        go.transform.position = position;
        return go;
    }

    static void Near(Vector3 expected, Vector3 actual)
    {
        // Passes when the distance is under 0.001; on failure the message shows both vectors.
        Assert.True((expected - actual).magnitude < 1e-3f, "expected " + expected + ", got " + actual);
    }

    static void Near(float expected, float actual, float tolerance = 1e-3f)
    {
        // Callers widen the tolerance for timing-dependent values such as the measured frame rate.
        Assert.True(Math.Abs(expected - actual) < tolerance, "expected " + expected + ", got " + actual);
    }

    [Fact]
    public void SceneBehavioursDoTheirWork()
    {
        // The engine logs what a behaviour throws; none may.
        Assert.DoesNotContain("Error:", Harness.Logged(PlaceAndRun));
    }

    static void PlaceAndRun()
    {
        HeadlessHost.Reset();
        // UI and HUD are made first because the WindowRoot check further down expects to find
        // these two objects.
        GameObject ui = Make("UI"), hud = Make("HUD");

        // Cameras: the battle rig follows its target; the tutorial camera stays where it is put.
        Transform target = Make("Hero", new Vector3(5, 0, 7)).transform;
        BattleCameraMgr cameras = BattleCameraMgr.Instance;
        cameras.FollowTarget = target;
        // InitCamera builds the rig, and the camera's parent is the rig root. That root must sit
        // on the target at once, and again after a tick once the target has moved.
        cameras.InitCamera();
        Transform rigRoot = cameras.BattleCamera.transform.parent;
        Near(target.position, rigRoot.position);
        target.position = new Vector3(-4, 0, 2);
        HeadlessHost.Tick();
        Near(target.position, rigRoot.position);
        Transform freeRoot = Make("FreeRoot", new Vector3(1, 2, 3)).transform;
        // The free camera gets a target and a respawn and is updated, yet its root must stay at
        // (1, 2, 3).
        CameraControllerAlwaysFree free = new CameraControllerAlwaysFree(cameras, freeRoot, cameras.BattleCamera);
        free.OnEnter();
        free.SetTarget(new Units());
        free.PlayerRespawn();
        free.Update();
        Near(new Vector3(1, 2, 3), freeRoot.position);

        // Ground tiles: the manager tracks the player's cell, a tile too far from the player goes.
        Transform walker = Make("Walker").transform;
        PlaneManager planes = Make("Planes").AddComponent<PlaneManager>();
        planes.player = walker;
        // The manager's parent is its own object, and player is the walker whose cell it tracks.
        planes.parent = planes.gameObject;
        GameObject tile = Make("Tile");
        tile.AddComponent<PlaneCtrl>();
        // One tick lets the manager see the tile before the walker moves.
        HeadlessHost.Tick();
        walker.position = new Vector3(40, 0, -40);
        HeadlessHost.Tick();
        // The walker at (40, 0, -40) maps to cell (1, -1), and the tile at the origin is still
        // close enough to stay.
        Assert.Equal(new[] { 1, -1 }, new[] { planes.lastPx, planes.lastPz });
        Assert.True(tile != null);
        walker.position = new Vector3(50, 0, 0);
        HeadlessHost.Tick();
        // Unity's overloaded == reports a destroyed object as null; at (50, 0, 0) the origin tile
        // was out of range and removed.
        Assert.True(tile == null);

        // Fade: the hero's material swaps for the alpha one and comes back when faded in.
        Material original = new Material(Shader.Find("Unlit/NewUnlitShader0"));
        Texture skin = new Texture();
        original.SetTexture("_MainTex", skin);
        MeshRenderer body = Make("Body").AddComponent<MeshRenderer>();
        body.sharedMaterial = original;
        alphaObject fade = body.gameObject.AddComponent<alphaObject>();
        // FadeOut swaps in the static solidMat and carries the main texture over to it.
        fade.FadeOut();
        Assert.Same(alphaObject.solidMat, body.sharedMaterial);
        Assert.Same(skin, alphaObject.solidMat.GetTexture("_MainTex"));
        // The sequence is 40 frames of fade out, then FadeIn, then 40 more frames. Afterwards the
        // original material is back and the component has removed itself.
        HeadlessHost.Tick(40);
        fade.FadeIn();
        HeadlessHost.Tick(40);
        Assert.Same(original, body.sharedMaterial);
        Assert.Null(body.GetComponent<alphaObject>());

        // Post effect: a copy of the camera with a quad of the effect shader in front of it.
        GameObject sceneCamera = Make("SceneCamera");
        Camera mCam = sceneCamera.AddComponent<Camera>();
        sceneCamera.AddComponent<AudioListener>();
        meshboom boom = Make("Boom").AddComponent<meshboom>();
        boom.mCam = mCam;
        // Two frames give meshboom time to build its postCam child and the quad.
        HeadlessHost.Tick(2);
        Transform postCam = boom.transform.Find("postCam");
        // The copied camera's listener is disabled, which leaves the scene camera's listener as
        // the active one.
        Assert.False(postCam.GetComponent<AudioListener>().enabled);
        Material quad = postCam.Find("Quad_Auto").GetComponent<MeshRenderer>().sharedMaterial;
        Assert.Equal("meshfxshader", quad.shader.name);
        Assert.IsType<RenderTexture>(quad.GetTexture("_MainTex"));
        // The effect also switches the source camera to render depth.
        Assert.Equal(DepthTextureMode.Depth, mCam.depthTextureMode);

        // Shrinking zone: it keeps its own rotation level whatever its parent does.
        GameObject zone = Make("Zone");
        zone.AddComponent<MeshRenderer>().sharedMaterial = new Material(Shader.Find("zone"));
        zone.AddComponent<particleupdatepos>().folowtr = walker;
        // The zone starts at a 45° yaw. After setShrink its forward is world forward, so the
        // zone's own rotation was levelled.
        zone.transform.rotation = Quaternion.Euler(0, 45, 0);
        HeadlessHost.Tick();
        zone.GetComponent<particleupdatepos>().setShrink(100, 80);
        Near(Vector3.forward, zone.transform.rotation * Vector3.forward);

        // Hit and level-up effects start hidden and show when played.
        personCtrl person = Make("Person").AddComponent<personCtrl>();
        ParticleSystem hit = Make("Hit", default(Vector3), person.transform).AddComponent<ParticleSystem>();
        ParticleSystem upgrade = Make("Upgrade", default(Vector3), person.transform).AddComponent<ParticleSystem>();
        person.hitFx = new[] { hit };
        person.upgradeFx = new[] { upgrade };
        // These behaviours are only placed and ticked; the check on them is that the log holds no
        // error.
        Make("Holder").AddComponent<heroctrl>().wings = walker;
        Make("Arrow").AddComponent<arrowsrc>();
        Make("Anchor").AddComponent<BoneAnchor>().anchor_bone = BoneAnchorType.Head;
        Make("CameraParams").AddComponent<CameraParams>();
        HeadlessHost.Tick();
        // After one tick both effect objects are inactive. PlayHit then activates and plays the
        // hit effect only.
        Assert.False(hit.gameObject.activeSelf || upgrade.gameObject.activeSelf);
        person.PlayHit();
        Assert.True(hit.gameObject.activeSelf && hit.isPlaying);
        Assert.False(upgrade.gameObject.activeSelf);

        // UI root, frame rate, NGUI joystick, button activate, language list.
        Make("WindowRoot").AddComponent<WindowRoot>();
        Assert.Same(ui, WindowRoot.UI);
        Assert.Same(hud, WindowRoot.HUD);
        FPS fps = Make("FPS").AddComponent<FPS>();
        // Twenty frames let the average settle. The host runs at about 30 frames per second, so
        // the tolerance is 0.5.
        HeadlessHost.Tick(20);
        Near(30f, fps.m_FPS, 0.5f);

        GameObject stick = Make("Stick");
        stick.AddComponent<UIWidget>();
        Make("Bg", default(Vector3), stick.transform).AddComponent<UISprite>();
        Transform thumb = Make("Thumb", default(Vector3), stick.transform).transform;
        Make("arrow_pivot", default(Vector3), stick.transform);
        stick.AddComponent<joyStickControl>();
        // A press shows the stick at full alpha. Releasing after the thumb was moved must bring
        // the thumb back to the centre and ease the widget's alpha to 0.3 within 20 frames.
        HeadlessHost.Press("Stick", true);
        Assert.True(joyStickControl.isMove);
        Assert.Equal(1f, stick.GetComponent<UIWidget>().alpha);
        thumb.localPosition = new Vector3(20, 0, 0);
        HeadlessHost.Press("Stick", false);
        HeadlessHost.Tick(20);
        Assert.False(joyStickControl.isMove);
        Near(Vector3.zero, thumb.localPosition);
        Near(0.3f, stick.GetComponent<UIWidget>().alpha);

        GameObject panel = Make("Panel");
        UIButtonActivate button = Make("Toggle").AddComponent<UIButtonActivate>();
        button.target = panel;
        // With state false, the click leaves the target inactive.
        button.state = false;
        HeadlessHost.Click("Toggle");
        Assert.False(panel.activeSelf);

        // The saved language is read here and written back at the end, since PlayerPrefs outlives
        // this test.
        string language = PlayerPrefs.GetString("Language");
        PlayerPrefs.SetString("Language", "english");
        GameObject languages = Make("Languages");
        UIPopupList list = languages.AddComponent<UIPopupList>();
        languages.AddComponent<LanguageSelection>();
        HeadlessHost.Tick();
        // Setting the popup's value is enough to store the choice; no tick is needed.
        list.value = "chinese";
        Assert.Equal("chinese", PlayerPrefs.GetString("Language"));
        PlayerPrefs.SetString("Language", language);

        // Coroutine host: runs what it is given until it is destroyed.
        ComCoroutine host = Make("Coroutines").AddComponent<ComCoroutine>();
        int[] steps = { 0 };
        // steps is a one-element array so that the iterator can change a count the test reads.
        host.ComStartCoroutine(Count(steps));
        HeadlessHost.Tick(3);
        // After 3 ticks the count is 4, one more than the ticks, so the first step runs as the
        // coroutine is started.
        Assert.Equal(4, steps[0]);
        UnityEngine.Object.Destroy(host.gameObject);
        // Destroy takes effect at the end of a frame, so one tick passes before the stopped count
        // is read.
        HeadlessHost.Tick();
        int stopped = steps[0];
        HeadlessHost.Tick(3);
        Assert.Equal(stopped, steps[0]);

        // Fixed-step physics driver: 0.05 s steps, the remainder carried over as alpha.
        Make("LockStep").AddComponent<LockStepManager>();
        // Frames last about 1/30 s and steps 0.05 s. After one frame no step has run, so alpha =
        // (1/30)/0.05 = 2/3. After two frames one step has run and 1/60 s is left over, so alpha =
        // 1/3.
        HeadlessHost.Tick();
        Near(2f / 3f, DWorld.alpha, 0.01f);
        HeadlessHost.Tick();
        Near(1f / 3f, DWorld.alpha, 0.01f);

        // Weapon glow eases to its colour level.
        Weapon weapon = Make("Weapon").AddComponent<Weapon>();
        weapon.subject = Make("Blade");
        weapon.halo = Make("Halo");
        weapon.subject.AddComponent<MeshRenderer>().sharedMaterial = new Material(Shader.Find("glow"));
        weapon.halo.AddComponent<MeshRenderer>().sharedMaterial = new Material(Shader.Find("glow"));
        // The weapon is set to colour level 2. After 60 frames the tint has eased to the checked
        // red and to full blue.
        weapon.weaponColor = 2;
        HeadlessHost.Tick(60);
        Color glow = weapon.subject.GetComponent<Renderer>().material.GetColor("_TintColor");
        Near(61f / 255f, glow.r);
        Near(1f, glow.b);

        // The prototype level: the player moves by the axes, monsters chase and hurt it, its
        // weapon kills them.
        Data.PlayerMaxHealth = 100;
        GameObject playerObject = Make("Player");
        playerObject.tag = "Player";
        Collider playerCollider = playerObject.AddComponent<Collider>();
        Player player = playerObject.AddComponent<Player>();
        player.PlayerTouch = Make("Touch", new Vector3(0, 0, -2)).transform;
        player.speed = 3;
        player.slider = Make("Health").AddComponent<UISlider>();
        player.ruleBlood = Make("Blood");
        player.ruleBlood.AddComponent<Rigidbody>();
        player.dropDirection = Make("DropDirection");
        player.dropRotation = Make("DropRotation", default(Vector3), player.dropDirection.transform);
        // Adding the Player component makes it the UnitySingleton instance.
        Assert.Same(player, UnitySingleton<Player>.Instance);
        HeadlessHost.SetAxis("Horizontal", 1);
        HeadlessHost.Tick();
        // Speed 3 along +x for one frame of about 1/30 s moves the player 0.1 from (0, 0, -2).
        Near(new Vector3(0.1f, 0, -2), playerObject.transform.position);
        HeadlessHost.SetAxis("Horizontal", 0);

        Make("Level").AddComponent<LevelManager>().player = playerObject.transform;
        GameObject monsterObject = Make("Monster", new Vector3(10, 0, -2));
        Monster monster = monsterObject.AddComponent<Monster>();
        monster.rotSpeed = 10;
        monster.speed = 3;
        monster.blood = Make("MonsterBlood");
        Collider monsterCollider = monsterObject.AddComponent<Collider>();
        MonsterRot spin = Make("Spin").AddComponent<MonsterRot>();
        // The monster starts 10 units away. In 10 frames it must get more than 0.5 closer and end
        // up facing the player.
        float before = (monsterObject.transform.position - playerObject.transform.position).magnitude;
        HeadlessHost.Tick(10);
        Vector3 toPlayer = playerObject.transform.position - monsterObject.transform.position;
        Assert.True(toPlayer.magnitude < before - 0.5f);
        Near(toPlayer.normalized, monsterObject.transform.forward);
        // The Spin object must have turned away from its starting forward.
        Assert.True((spin.transform.rotation * Vector3.forward - Vector3.forward).magnitude > 0.1f);

        // SendMessage calls the trigger handler directly with the player's collider, standing in
        // for a physics contact.
        Make("MonsterWeapon").AddComponent<MonsterWeapon>().gameObject.SendMessage("OnTriggerEnter", playerCollider);
        Assert.Equal(80f, Data.PlayerHealth);
        Assert.Equal(0.8f, player.slider.value);
        Assert.NotNull(GameObject.Find("Blood(Clone)"));
        // The player's weapon touching the monster's collider marks the player as hurt. The
        // monster is destroyed one tick later.
        Make("PlayerWeapon").AddComponent<PlayerWeapon>().gameObject.SendMessage("OnTriggerEnter", monsterCollider);
        Assert.True(player.isHurt);
        HeadlessHost.Tick();
        Assert.True(monster == null);
    }

    /// <summary>
    /// The loop never ends on its own and adds one per resume, so only stopping the coroutine stops
    /// the count.
    /// </summary>
    static IEnumerator Count(int[] steps)
    {
        while (true)
        {
            steps[0]++;
            yield return null;
        }
    }
}
