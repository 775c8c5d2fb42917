using System;
using System.Linq;
using FixedMath;
using peldevio.toywar;
using Servers;
using UnityEngine;
using Xunit;
using static Harness;
using EState = peldevio.toywar.ObjBehavior.EState;

/// <summary>
/// Battle rules in a crown or battle-royale battle run frame by frame in local lockstep:
/// input goes from the HUD and joystick through GameModeLockStep, LockStepMain and ObjInput to the
/// heroes; expected values come from the shipped tables (Configs, the unit rows) and the code's
/// formulas. The local player is hero 1 (sword 3 long) unless said; the other seats are heroes of
/// the given rows, started and placed by the test; most tests turn skills off (noSkill).
/// </summary>
public class BattleRulesTests : IDisposable
{
    private const string Hud = "UI/Camera/Windows/FightMainView/";
    private const int Seed = 7;
    private readonly GameServer server = new GameServer();
    private Configs cfg;
    private ObjBehavior p;

    public BattleRulesTests()
    {
        server.Start(0);
    }

    public void Dispose()
    {
        EndBattle();
        server.Stop();
    }

    /// <summary>A crown battle without skills; the player stands at a spot with no fragment near.</summary>
    private Vector2F Start(params int[] seats)
    {
        Battle(server, EGameMode.Chaotic, Seed, m => m.noSkill = true, null, seats);
        return Ready();
    }

    private Vector2F WithSkills(params int[] seats)
    {
        Battle(server, EGameMode.Chaotic, Seed, null, null, seats);
        return Ready();
    }

    private Vector2F Ready()
    {
        cfg = ConfigManager.instance.configs;
        p = Game.player;
        FractComponent[] map = Fracts("fractS").Concat(Fracts("heartB")).ToArray();
        Vector2F at = Enumerable.Range(0, 225).Select(i => new Vector2F(15 + i % 15 * 5, 15 + i / 15 * 5))
            .First(v => map.All(f => Vector2F.Distance(f.body.Position, v) > 14));
        Place(p, at);
        return at;
    }

    private static void Tap(string button)
    {
        Assert.True(HeadlessHost.Press(Hud + "UseAttack/" + button, true));
        HeadlessHost.Tick();
        HeadlessHost.Press(Hud + "UseAttack/" + button, false);
    }

    /// <summary>Walks the player to the nearest fragment of the prefab; gives those it took on the way.</summary>
    private FractComponent[] Pick(string name)
    {
        FractComponent[] valid = Fracts(name).Where(f => f.isValid).ToArray();
        FractComponent next = valid.OrderBy(f => (float)Vector2F.Distance(f.body.Position, p.body.Position)).First();
        Assert.True(WalkTo(() => next.body.Position, () => !next.isValid));
        return valid.Where(f => !f.isValid).ToArray();
    }

    private static Fix32 Sum(FractComponent[] taken)
    {
        return taken.Aggregate(Fix32.Zero, (sum, f) => sum + f.val);
    }

    /// <summary>A scene object T (named and tagged name, under a parent) on a box pos ± half.</summary>
    private static T Scene<T>(string name, Vector2F pos, Vector2F half) where T : MonoBehaviour
    {
        GameObject go = new GameObject(name) { tag = name };
        go.transform.SetParent(new GameObject(name + "s").transform);
        BoxComponent shape = go.AddComponent<BoxComponent>();
        shape.position = pos;
        shape.max = half;
        shape.min = -half;
        return go.AddComponent<T>();
    }

    private static TreasureBoxComponent Box(Vector2F pos, int tolerance, params TreasureBoxItem[] items)
    {
        TreasureBoxComponent box = Scene<TreasureBoxComponent>("TreasureBox", pos, new Vector2F(Fix32.Half, Fix32.Half));
        box.tolerance = tolerance;
        box.items = items.ToList();
        return box;
    }

    /// <summary>Steps until the value changes, then gives the frames that took.</summary>
    private static int Until(Func<Fix32> value, int max)
    {
        Fix32 was = value();
        int frames = 0;
        Assert.True(Frames(() => value() != was || ++frames < 0, max));
        return frames;
    }

    /// <summary>Steps of FRAME_DELTA until a timer reaches time (past: until it exceeds it).</summary>
    private static int Steps(Fix32 time, bool past)
    {
        int n = 0;
        for (Fix32 t = Fix32.Zero; past ? t <= time : t < time; t += LockStepMain.FRAME_DELTA) n++;
        return n;
    }

    private static bool Alive(params ObjBehavior[] obs)
    {
        return obs.All(o => o.state.state == EState.Alive);
    }

    private static bool Is(ObjBehavior o, EState state)
    {
        return o.state.state == state;
    }

    private static bool Result()
    {
        return StateManager.Instance.getCurrentState() is State_result;
    }

    /// <summary>Steps until the player has stopped.</summary>
    private void Still()
    {
        Assert.True(Frames(() => (float)p.body.Velocity.Magnitude < 0.01f, 60));
    }

    private static TreasureBoxItem Item(TreasureBoxItem.ETreasureType type, int weight, int num, Fix32 val, int skill = 0)
    {
        return new TreasureBoxItem { type = type, weight = weight, num = num, exp = val, life = val, skill = skill };
    }

    [Fact]
    public void JoystickMovesTheHeroAtItsTableSpeed()
    {
        Vector2F from = Start();
        HeadlessHost.SetJoystick("MoveJoystick", new Vector2(0, 1));
        HeadlessHost.Tick(40);
        // The push per step is scaled by drag so the speed settles at the row's speed (mass 1).
        Assert.InRange((float)p.body.Velocity.y, (float)p.mConfig.initial_speed * 0.999f, (float)p.mConfig.initial_speed * 1.001f);
        Assert.Equal(Fix32.Zero, p.body.Velocity.x);
        Assert.True(p.body.Position.y > from.y + 3);
        HeadlessHost.SetJoystick("MoveJoystick", Vector2.zero);
        HeadlessHost.Tick(40);
        Assert.True((float)p.body.Velocity.Magnitude < 0.01f);
    }

    [Fact]
    public void SwordHurtsAHeroInReachNotOneOutOfReachAndTheLethalHitScoresTheKill()
    {
        // Seats of sword 2.5: the one 4.7 away is in the player's reach (1 + 3 + its radius 1) and
        // the player is out of its; the one 5.6 away is out of it.
        Vector2F at = Start(4, 2);
        ObjBehavior near = Join(1, at + new Vector2F((Fix32)4.7, 0)), far = Join(2, at - new Vector2F((Fix32)5.6, 0));
        Fix32 harm = cfg.level.GetHarm(p.mConfig, p.level);
        Assert.True(Frames(() => near.hurtAll > 0, 150));
        Assert.Equal(near.lifeMax - harm, near.life);
        // Each hit drops hearts in proportion to the life it took.
        int hearts = (int)(harm * cfg.GetDropHpRatio() / near.lifeMax / cfg.fract.fractLifeSmall) + 1;
        Assert.Equal(hearts, Fracts("heartS").Count(f => f.gameObject.activeSelf));

        Assert.True(Frames(() => !near.state.IsOnBattle(), 600));
        Assert.Equal(near.lifeMax, near.hurtAll);
        Assert.Equal(1, p.killAll);
        Assert.Equal(Fix32.Zero, far.hurtAll);
        Assert.Equal(Fix32.Zero, p.hurtAll);
    }

    [Fact]
    public void DashNeedsAndSpendsRageIsInvincibleAndStunsEachBodyItMeetsOnce()
    {
        // The player is hero 2, whose speed is not the prefab's.
        Battle(server, 2, EGameMode.Chaotic, Seed, m => m.noSkill = true, null, 4, 4);
        Vector2F at = Ready();
        ObjBehavior a = Join(1, at + new Vector2F(6, 1)), b = Join(2, at + new Vector2F(11, -1));
        // A scene block (a wall) further on.
        Scene<DBodyComponent>("Wall", at + new Vector2F(17, 0), new Vector2F(1, 6));
        HeadlessHost.SetJoystick("MoveJoystick", new Vector2(1, 0));
        HeadlessHost.Tick();
        HeadlessHost.SetJoystick("MoveJoystick", Vector2.zero);
        Assert.True(Frames(() => Alive(p, a, b), 90));
        HeadlessHost.Tick(30);

        Fix32 rage = p.rage;
        Tap("dash");
        Assert.True(Frames(() => Is(p, EState.Dash), 3));
        Assert.Equal(rage - p.mConfig.rage_dash, p.rage);
        HeadlessHost.Tick();
        // The dash pushes at the row's speed times the dash ratio: one step from rest gives that
        // times (1 - drag) per mass.
        Fix32 v = p.mConfig.initial_speed * cfg.skill.dashSpeedRatio * (Fix32.One - p.drag) / p.mass;
        Assert.InRange((float)p.body.Velocity.x, (float)v - 0.001f, (float)v + 0.001f);
        Assert.Equal(Fix32.Zero, ((IDBodyComponent)p).Hurt(Fix32.One, null, (int)EHurtType.Shrink));
        Assert.True(Frames(() => p.state.state != EState.Dash, 30));
        // Both seats were met (the first one over several steps) and hurt once each.
        Fix32 harm = cfg.GetDashHarm(p.mConfig, p.level, p.rage);
        Assert.Equal(harm, a.hurtAll);
        Assert.Equal(harm, b.hurtAll);
        Assert.Equal(EState.Dizzy, a.state.state);
        Assert.Equal(EState.Dizzy, b.state.state);
        Assert.True(Frames(() => Alive(a, b), 31));

        // Dashing on until the rage is spent ends at the wall, which takes no harm.
        Assert.DoesNotContain("Exception", Harness.Logged(() =>
        {
            while (p.rage > p.mConfig.rage_dash)
            {
                Assert.True(Frames(() => Alive(p), 30));
                Tap("dash");
                Assert.True(Frames(() => Is(p, EState.Dash), 3));
            }
            Assert.True(Frames(() => Alive(p), 30));
        }));
        Assert.InRange((float)(p.body.Position.x - at.x), 14.9f, 15.1f);
        Tap("dash");
        Assert.False(Frames(() => Is(p, EState.Dash), 3));
        Assert.True(p.rage <= p.mConfig.rage_dash);
    }

    [Fact]
    public void WhirlwindHurtsAndKnocksDownInItsRadiusAndTheDropsFlyOutAndExpire()
    {
        Vector2F at = Start(4, 4);
        ObjBehavior a = Join(1, at + new Vector2F((Fix32)6.5, 0)), b = Join(2, at + new Vector2F(0, (Fix32)7.5));
        Assert.True(Frames(() => Alive(p, a, b), 90));
        Fix32 rage = p.rage;
        Vector2F drop = a.body.Position;
        Tap("chop");
        Assert.True(Frames(() => Is(p, EState.WindChop), 3));
        Fix32 harm = cfg.GetWindChopHarm(p.mConfig, p.level, p.rage);
        Assert.Equal(harm, a.hurtAll);
        Assert.Equal(EState.KnockDown, a.state.state);
        Assert.Equal(Fix32.Zero, b.hurtAll);
        Assert.Equal(EState.Alive, b.state.state);
        Assert.Equal(rage - p.mConfig.rage_whirlwind, p.rage);
        FractComponent[] hearts = Fracts("heartS").Where(f => f.gameObject.activeSelf).ToArray();
        Assert.Equal((int)(harm * cfg.GetDropHpRatio() / a.lifeMax / cfg.fract.fractLifeSmall) + 1, hearts.Length);
        Assert.True(Frames(() => hearts.All(f => f.isValid), 20));
        Assert.All(hearts, f => Assert.InRange((float)Vector2F.Distance(f.body.Position, drop), (float)cfg.fract.fracDistMin - 0.01f, (float)cfg.fract.fracDistMax + 0.01f));
        // Unless taken, they expire fractOnceTime after landing.
        Assert.Equal(Steps(cfg.fract.fractOnceTime, false), Until(() => hearts.Count(f => f.isValid), 300));
        Assert.All(hearts, f => Assert.False(f.gameObject.activeSelf));
        Assert.True(Alive(a));
    }

    [Fact]
    public void RageRegeneratesByItsRestoreAtItsInterval()
    {
        Start();
        Assert.True(Frames(() => Alive(p), 61));
        Tap("chop");
        Assert.True(Frames(() => Is(p, EState.WindChop), 3));
        Assert.True(Frames(() => Alive(p), 40));
        // The Alive state's timer ran before the whirlwind; from the first refill on, the interval.
        Fix32 rage = p.rage;
        Until(() => p.rage, 40);
        Assert.Equal(rage + p.mConfig.rage_restore, p.rage);
        Assert.Equal(Steps(p.mConfig.rage_restoreInterval, true), Until(() => p.rage, 40));
        Assert.Equal(rage + p.mConfig.rage_restore * 2, p.rage);
    }

    [Fact]
    public void DeathDropsTheExperienceAndEndsInRespawnWithHalfOfItAndFullLife()
    {
        Start(3);
        Fix32 exp = Sum(Pick("fractS")) + Sum(Pick("fractS")) + Sum(Pick("fractS"));
        Assert.Equal(exp, p.GetAllExp());
        Still();
        // Hero 3's sword (4) reaches the player 5.6 away; the player's does not reach it.
        ObjBehavior killer = Join(1, p.body.Position + new Vector2F((Fix32)5.6, 0));
        Assert.True(Frames(() => !p.state.IsOnBattle(), 600));
        Assert.Equal(1, killer.killAll);
        Assert.Equal(Fix32.Zero, killer.hurtAll);
        Assert.Equal((int)(exp * cfg.GetDropExpRatio() / cfg.fract.fractExpBig + Fix32.Half), Fracts("fractB").Count(f => f.gameObject.activeSelf));

        // After the death time and the HUD's count-down the player's rebirth command respawns it.
        Assert.True(Frames(() => p.state.IsOnBattle(), 300));
        Assert.Equal(exp * Fix32.Half, p.GetAllExp());
        Assert.Equal(p.lifeMax, p.life);
        Assert.Equal(p.mConfig.max_rage, p.rage);
        float border = (float)cfg.battle.borderWidth;
        Assert.InRange((float)p.body.Position.x, border, DWorld.Instance.sceneWidth - border);
        Assert.InRange((float)p.body.Position.y, border, DWorld.Instance.sceneHeight - border);
        // The debug key's heal stops at the maximum.
        HeadlessHost.TapKey(KeyCode.Space);
        HeadlessHost.Tick(2);
        Assert.Equal(p.lifeMax, p.life);
    }

    [Fact]
    public void ExperienceFragmentsRaiseTheLevelAtTheTableThresholdsAndRaiseLife()
    {
        Start();
        Fix32 exp = Fix32.Zero;
        while (p.level < 2)
        {
            FractComponent[] got = Pick("fractS");
            Assert.All(got, f => Assert.Equal(cfg.fract.fractExpSmall, f.val));
            exp += Sum(got);
            int level = 0;
            Fix32 rest = exp;
            for (; rest >= cfg.level.GetExp(level); level++) rest -= cfg.level.GetExp(level);
            Assert.Equal(level, p.level);
            Assert.Equal(rest, p.exp);
            Assert.Equal(cfg.level.GetLife(p.mConfig, level) * Game.ratioLifeMax, p.lifeMax);
            Assert.Equal(p.lifeMax, p.life);
        }
        Assert.Equal(cfg.level.scaleList[2] * p.mConfig.scale * p.radius, ((DCircleCollider)p.body.Collider).Radius);
    }

    [Fact]
    public void ExperienceLifeAndSkillFragmentsGiveWhatTheyCarry()
    {
        WithSkills(3);
        Fix32 exp = Sum(Pick("fractS"));
        Assert.Equal(exp, p.GetAllExp());
        Still();
        ObjBehavior hitter = Join(1, p.body.Position + new Vector2F((Fix32)5.6, 0));
        Assert.True(Frames(() => p.hurtAll > 0, 150));
        Assert.True(WalkTo(() => p.body.Position * 2 - hitter.body.Position, () => Vector2F.Distance(p.body.Position, hitter.body.Position) > 9));
        Fix32 life = p.life;
        FractComponent[] hearts = Pick("heartB");
        Assert.All(hearts, f => Assert.Equal(cfg.fract.fractLifeBig, f.val));
        Assert.Equal(Fix32.Min(life + Sum(hearts), p.lifeMax), p.life);

        Box(p.body.Position + new Vector2F(0, 3), 1, Item(TreasureBoxItem.ETreasureType.Skill, 1, 1, 0, 3));
        Assert.True(Frames(() => Fracts("skill_random").Any(f => f.isValid), 150));
        Pick("skill_random");
        Assert.Contains(p.mSkills, k => k.mID == "3");
    }

    [Fact]
    public void TreasureBoxBreaksAfterItsToleranceAndDropsAnItemByWeight()
    {
        Vector2F at = Start();
        TreasureBoxComponent box = Box(at + new Vector2F(0, 3), 3,
            Item(TreasureBoxItem.ETreasureType.Exp, 0, 1, 10), Item(TreasureBoxItem.ETreasureType.Life, 2, 4, 7));
        Assert.True(Frames(() => box.tolerance == 1, 300));
        Assert.True(box.gameObject.activeSelf);
        Assert.Empty(Fracts("heartS"));
        Assert.True(Frames(() => !box.gameObject.activeSelf, 60));
        Assert.Equal(0, box.tolerance);
        FractComponent[] drops = Fracts("heartS");
        Assert.Equal(4, drops.Length);
        Assert.All(drops, f => Assert.Equal((Fix32)7, f.val));
        Assert.Empty(Fracts("fractB"));
    }

    [Fact]
    public void SkillConditionsCastTheirEffectsThroughChainsAndLua()
    {
        // Hero 2 carries skill 1 (every 2 s: +10% life), the player skill 2 (on a kill: +5 attack,
        // chained to +30 rage); skill 3 (on a dash: +10 rage and the Lua testFunc) comes from a box.
        WithSkills(2, 4);
        Box(p.body.Position + new Vector2F(0, 3), 1, Item(TreasureBoxItem.ETreasureType.Skill, 1, 1, 0, 3));
        Assert.True(Frames(() => Fracts("skill_random").Any(f => f.isValid), 150));
        Pick("skill_random");
        Still();

        ObjBehavior monk = Join(1, p.body.Position + new Vector2F((Fix32)6.5, 0));
        Assert.True(Frames(() => Alive(p, monk), 61));
        Tap("chop");
        Assert.True(Frames(() => monk.hurtAll > 0, 3));
        Assert.True(Frames(() => Alive(p), 40));
        Fix32 rage = p.rage;
        string lua = Harness.Logged(() =>
        {
            Tap("dash");
            Assert.True(Frames(() => Is(p, EState.Dash), 3));
        });
        Assert.Equal(rage + BaseDataMgr.instance.GetSkillEffect("4").param1 - p.mConfig.rage_dash, p.rage);
        Assert.Contains("testFunc: hero 0", lua);

        // The interval condition heals while below full life.
        Fix32 life = monk.life;
        Until(() => monk.life, 70);
        Fix32 heal = monk.lifeMax * BaseDataMgr.instance.GetSkillEffect("1").param1;
        Assert.Equal(life + heal, monk.life);
        Assert.Equal(Steps(BaseDataMgr.instance.GetSkillCondition("8").param1, true), Until(() => monk.life, 70));
        Assert.Equal(life + heal * 2, monk.life);

        // A dash that kills casts the player's kill skill and its chained effect.
        Assert.True(Frames(() => Alive(p) && (float)p.body.Velocity.Magnitude < 0.01f, 60));
        ObjBehavior smith = Join(2, p.body.Position + p.mCurrentDirection * (Fix32)4.7);
        Fix32 harm = cfg.level.GetHarm(p.mConfig, p.level);
        Assert.Equal(harm, p.GetDamgeWithSkill());
        Assert.True(Frames(() => smith.life <= cfg.GetDashHarm(p.mConfig, p.level, p.rage), 400));
        Tap("dash");
        Assert.True(Frames(() => Is(p, EState.Dash), 3));
        rage = p.rage;
        Assert.True(Frames(() => !smith.state.IsOnBattle(), 16));
        Assert.Equal(1, p.killAll);
        Assert.Equal(harm + BaseDataMgr.instance.GetSkillEffect("2").param1, p.GetDamgeWithSkill());
        Assert.Equal(rage + BaseDataMgr.instance.GetSkillEffect("3").param1, p.rage);
    }

    [Fact]
    public void GrassHidesAHeroFromTheOtherOutsideItsDetectorUntilItIsHit()
    {
        Vector2F at = Start(4);
        Vector2F bush = at + new Vector2F(20, 0);
        Scene<GrassBoxComponent>("Grass", bush, new Vector2F(2, 2));
        ObjBehavior hid = Join(1, bush);
        Assert.True(Frames(() => Alive(p, hid), 61));
        Assert.True(hid.isInGrass());
        Assert.False(hid.isVisible());
        Assert.False(hid._heroctrl.mrenderer.enabled);

        // Inside the player's detector (grass_sight) it shows, outside it hides again.
        Assert.True(WalkTo(() => bush, () => hid.isVisible()));
        Assert.InRange((float)Vector2F.Distance(p.body.Position, bush), (float)p.mConfig.grass_sight - 1, (float)p.mConfig.grass_sight + 1);
        Assert.True(WalkTo(() => at, () => !hid.isVisible()));
        Assert.Equal(Fix32.Zero, hid.hurtAll);
        // A hit by the player keeps it shown after the player has gone.
        Assert.True(WalkTo(() => bush, () => hid.hurtAll > 0));
        Assert.True(WalkTo(() => at, () => Vector2F.Distance(p.body.Position, bush) > p.mConfig.grass_sight + 3));
        Assert.True(hid.isVisible());
        Assert.True(hid._heroctrl.mrenderer.enabled);
    }

    [Fact]
    public void CrownGoesToTheFirstAtCrownLevelPassesToTheKillerWhoWinsAfterCrownTime()
    {
        Vector2F at = Start(3);
        Fix32 exp = Fix32.Zero;
        for (int i = 0; i < cfg.battle.crownLevel; i++)
        {
            exp += cfg.level.GetExp(i);
        }
        Box(at + new Vector2F(0, 3), 1, Item(TreasureBoxItem.ETreasureType.Exp, 1, 1, exp));
        Assert.True(Frames(() => Fracts("fractB").Any(f => f.isValid), 150));
        Assert.Null(Game.crownPlayer);
        Pick("fractB");
        Assert.Equal(cfg.battle.crownLevel, p.level);
        Assert.Same(p, Game.crownPlayer);

        // Hero 3's sword (4) reaches the grown player (radius 1.2) 6 away; its sword (1.2 + 3.6) not it.
        Still();
        ObjBehavior killer = Join(1, p.body.Position + new Vector2F(6, 0));
        Assert.True(Frames(() => Game.crownPlayer == killer, 600));
        Assert.False(p.state.IsOnBattle());
        Assert.Equal(Fix32.Zero, killer.hurtAll);
        int frames = 0;
        // The match ends without a throw from the heroes' last frame.
        Assert.DoesNotContain("Exception", Harness.Logged(() => Assert.True(Frames(() => Result() || ++frames < 0, 700))));
        Assert.InRange(frames, Steps(cfg.battle.crownTime, true), Steps(cfg.battle.crownTime, true) + 2);
        FightResult result = SolvaLio.Singleton<FightResult>.Instance;
        Assert.True(result.playerGroup.Single(r => r.uid == 1).haveCrown);
        Assert.False(result.playerGroup.Single(r => r.uid == 0).haveCrown);
    }

    [Fact]
    public void CrownHolderOffScreenShowsItsArrow()
    {
        Vector2F at = Start(3);
        ObjBehavior holder = Join(1, at + new Vector2F(60, 0));
        // Out of its invincible start and without the crown, its arrow is hidden.
        Assert.True(Frames(() => holder.mState == ObjBehavior.EState.Alive && !holder.arrow.activeSelf, 300));
        Assert.True(Game.GrabCrown(holder.UID, true));
        Assert.True(Frames(() => holder.arrow.activeSelf, 5));
    }

    [Fact]
    public void BattleRoyaleZoneShrinksByTheTableHurtsThoseOutsideAndEndsWithOneLeft()
    {
        Battle(server, EGameMode.BR, Seed, m => m.noSkill = true, () =>
        {
            for (int i = 0; i < 4; i++)
            {
                new GameObject("SpawnPoint_" + i).AddComponent<Transform2F>().position = new Vector2F(20 + i % 2 * 60, 20 + i / 2 * 60);
            }
        }, 4);
        cfg = ConfigManager.instance.configs;
        p = Game.player;
        ObjBehavior seat = Game.heroes[1];
        Assert.Equal(cfg.level.GetLife(p.mConfig, 0) * cfg.common.brLifeAddM, p.lifeMax);
        // The seat (sword 2.5) just outside the scene, the player 4.7 from it inside the zone.
        Place(seat, new Vector2F(-(Fix32)0.2, 50));
        Place(p, new Vector2F((Fix32)4.5, 50));
        Assert.True(Frames(() => Alive(p, seat), 61));

        Fix32 time = Game.time;
        int stage = 0;
        while (stage < cfg.ms.Count - 1 && time > cfg.ms[stage + 1].time)
        {
            stage++;
        }
        Fix32 shrink = Fix32.Lerp(cfg.ms[stage].shrink, cfg.ms[stage + 1].shrink, cfg.ms[stage].time, cfg.ms[stage + 1].time, time);
        Assert.Equal(DWorld.Instance.sceneWidth * shrink * Fix32.Half, Game.sceneMin.x);
        Assert.Equal(DWorld.Instance.sceneWidth - Game.sceneMin.x, Game.sceneMax.x);
        Fix32 zone = cfg.ms[stage].harm * LockStepMain.FRAME_DELTA;
        Fix32 life = p.life;
        Fix32[] loss = Enumerable.Range(0, 10).Select(i => { Fix32 was = seat.life; HeadlessHost.Tick(); return was - seat.life; }).ToArray();
        Assert.Contains(zone, loss);
        Assert.Equal(life, p.life);

        Assert.True(Frames(Result, 600));
        FightResult result = SolvaLio.Singleton<FightResult>.Instance;
        Assert.True(result.playerGroup.Single(r => r.uid == 0).alive);
        Assert.False(result.playerGroup.Single(r => r.uid == 1).alive);
        Assert.Equal(1, result.playerGroup.Single(r => r.uid == 0).kill);
    }

    [Fact]
    public void ABattlesWallsBushesAndBoxesLeaveTheWorldWithIt()
    {
        Vector2F at = Start();
        Scene<DBodyComponent>("Wall", at + new Vector2F(6, 0), new Vector2F(1, 6));
        Scene<GrassBoxComponent>("Grass", at - new Vector2F(6, 0), new Vector2F(2, 2));
        Box(at + new Vector2F(0, 3), 1, Item(TreasureBoxItem.ETreasureType.Life, 1, 1, 5));
        HeadlessHost.Tick(2);
        EndBattle();

        // The next battle (the same spot for the player) has none of them.
        Assert.Equal(at, Start());
        Place(p, at - new Vector2F(6, 0));
        HeadlessHost.Tick(2);
        Assert.False(p.isInGrass());
        Place(p, at);
        Assert.False(Frames(() => Fracts("heartS").Any(), 120));
        Assert.True(WalkTo(() => at + new Vector2F(20, 0), () => p.body.Position.x > at.x + 9, 90));
    }

    [Fact]
    public void TwoRunsWithTheSameSeedAndInputsEndInTheSameState()
    {
        Assert.Equal(Run(), Run());
    }

    /// <summary>One battle with skills, seats and inputs at fixed frames; gives its end state.</summary>
    private string Run()
    {
        Vector2F at = WithSkills(4, 2);
        Join(1, at + new Vector2F((Fix32)4.7, 0));
        Join(2, at + new Vector2F(-3, 3));
        HeadlessHost.Tick(61);
        HeadlessHost.SetJoystick("MoveJoystick", new Vector2(1, 0));
        HeadlessHost.Tick(3);
        HeadlessHost.SetJoystick("MoveJoystick", Vector2.zero);
        HeadlessHost.Tick(60);
        Tap("dash");
        HeadlessHost.Tick(40);
        Tap("chop");
        HeadlessHost.Tick(300);
        string state = string.Join("\n", Game.heroes.Where(h => h._obj != null).Select(h => string.Join(" ", h.state.state, h.body.Position,
            h.body.Velocity, h.life, h.hurtAll, h.rage, h.level, h.exp, h.killAll, h.rotAngle, string.Join(",", h.mSkills.Select(k => k.mID)))))
            + string.Join("\n", GameObject.Find("MapManager").GetComponentsInChildren<FractComponent>(true).Select(f => f.name + f.isValid + f.body.Position + f.val));
        EndBattle();
        return state;
    }
}
