/*
 * Drives whole matches through the headless client against a game server and relay started for
 * each test. Each test logs in, switches state or clicks a menu button, then ticks the host until
 * a condition holds, and checks UI labels, the room, the heroes and the lockstep frame counter.
 * ToMainMenu points the battle address at the relay's center port, and ToBattle builds on it by
 * waiting until the local hero is on the battle. Dispose shuts down any observer client, ends the
 * battle, then stops the relay before the game server. The tests share static state such as Data
 * and singletons, so the collection attribute keeps them from running alongside other relay tests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FixedMath;
using peldevio.toywar;
using Servers;
using UnityEngine;
using Xunit;
using static Harness;

/// <summary>
/// A match from the main menu to the result (matching, room, lockstep, HUD, life bars, result and
/// commit) against the game-server and relay stand-ins on loopback, on ephemeral ports.
/// </summary>
[Collection("Lockstep relay")]
public class MatchTests : IDisposable
{
    /// <summary>
    /// Path prefix of the fight HUD under the UI root; Label and the press targets append child
    /// paths to it.
    /// </summary>
    private const string Hud = "UI/Camera/Windows/FightMainView/";
    private readonly GameServer game = new GameServer();
    private readonly RelayServer relay = new RelayServer();
    /// <summary>
    /// A second lockstep client that only the input test creates; it stays null otherwise, hence
    /// the null-conditional shutdown in Dispose.
    /// </summary>
    private LockStepMain observer;

    public MatchTests()
    {
        // Port 0 lets the game server take any free port.
        game.Start(0);
        relay.Start();
    }

    public void Dispose()
    {
        observer?.Shutdown();
        EndBattle();
        relay.Stop();
        game.Stop();
    }

    /// <summary>Logs in to the game-server stand-in and opens the main menu, with the relay's center in the settings.</summary>
    private void ToMainMenu(string user)
    {
        MainMenu(game, user);
        // The battle connection reads its address from Data, so the relay's center on loopback is
        // written there before the state change that follows.
        Data.Battle_Ip = "127.0.0.1";
        Data.Battle_Port = relay.CenterPort;
    }

    /// <summary>Enters the battle of map (5 crown, 6 battle royale) as Lua's ChangeScene does, until the local hero is in it.</summary>
    private void ToBattle(string user, int map, EGameMode mode)
    {
        ToMainMenu(user);
        Data.map = map;
        Data.mode = mode;
        // The current mode is kept so the wait below can tell when the state change has replaced
        // it.
        IGameMode before = Game;
        StateManager.Instance.ChangeState("State_gaming");
        Assert.True(Harness.TickUntil(() => Game != before, 300));
        // The mode exists before its player does, so a second, longer wait runs until the local
        // hero is on the battle.
        Assert.True(Harness.TickUntil(() => Game.player != null && Game.player.state.IsOnBattle(), 600, 5));
    }

    private static UILabel Label(string path)
    {
        // Resolves a label under the fight HUD by its relative path, for example
        // Label("Time/time_minute").
        return GameObject.Find(Hud + path).GetComponent<UILabel>();
    }

    [Fact]
    public void StartButtonOpensMatchingWhichEntersTheCrownBattle()
    {
        ToMainMenu("u1");
        // Clearing shopitems lets the check at index 3 show that entering the match filled it in
        // again.
        Data.shopitems = null;
        IGameMode before = Game;

        Assert.True(HeadlessHost.Click("UI/Camera/Windows/MainView/Start"));
        HeadlessHost.Tick();
        UILabel filled = GameObject.Find("Matching/MatchingPanel/panelframe/Label2/current").GetComponent<UILabel>();
        // Right after the click, the matching panel counts only this player.
        Assert.Equal("1", filled.text);
        Assert.True(Harness.TickUntil(() => Data.currstate == "State_gaming", 600, 0));

        // By the time the state is State_gaming, the count has grown and the panel is gone.
        Assert.True(int.Parse(filled.text) > 1);
        Assert.Null(GameObject.Find("Matching/MatchingPanel"));
        // Start picks map 5 in the Chaotic mode, the crown battle.
        Assert.Equal(5, Data.map);
        Assert.Equal(EGameMode.Chaotic, Data.mode);
        Assert.Equal("3", Data.shopitems[3]);
        // The new mode is in place once the HUD's Time object exists.
        Assert.True(Harness.TickUntil(() => Game != before && GameObject.Find(Hud + "Time") != null, 300));
        Assert.IsType<GameModeChaotic>(Game);
    }

    [Fact]
    public void LeavingTheBattleBeforeItsSceneIsLoadedReachesTheNextState()
    {
        ToMainMenu("u5");
        // Switching back to State_main one frame after State_gaming, before the battle scene has
        // loaded, must still settle in State_main within 60 frames.
        StateManager.Instance.ChangeState("State_gaming");
        HeadlessHost.Tick();
        StateManager.Instance.ChangeState("State_main");
        Assert.True(Harness.TickUntil(() => StateManager.Instance.getCurrentState() is State_main, 60));
    }

    [Fact]
    public void BattleStartsWithTheRoomThatTheServerPushes()
    {
        ToBattle("u2", 5, EGameMode.Chaotic);

        RoomModel room = RoomModel.Instance;
        // The room the server pushed holds this user in seat 0 and three robots.
        Assert.True(room.roomId > 0);
        Assert.Equal("u2", room.heroes[0]._UserId);
        Assert.Equal(3, room.robots.Length);
        Assert.Same(Game.heroes[0], Game.player);
        Assert.True(Game.player.isPlayer);
        // Robots fill hero slots 4 to 6 in order, so uid 5 maps to robots[1]; each robot hero also
        // needs a heroctrl child.
        for (int uid = 4; uid < 7; uid++)
        {
            Assert.Same(room.robots[uid - 4], Game.heroes[uid].battleObj);
            Assert.NotNull(Game.heroes[uid].GetComponentInChildren<heroctrl>());
        }
        // Frames from the relay drive the world: match time follows the frame number.
        int frame = LockStepMain.instance.FrameIndex;
        // Waiting 30 frames past the current one is what the check that Game.time is at least 1
        // rests on.
        Assert.True(Harness.TickUntil(() => LockStepMain.instance.FrameIndex >= frame + 30, 300, 5));
        Assert.Equal(LockStepMain.eStatus.AllReady, LockStepMain.instance.Status);
        Assert.True((float)Game.time >= 1f);
        // The ranking has been drawn once List06's name holds text.
        Assert.True(Harness.TickUntil(() => Label("Ranking/List06/num").text != "", 60, 5));
        // The HUD: time left of the crown row's 120 s, and the ranking with the player in it.
        int left = 120 - (int)Game.time;
        // Minutes times 60 plus seconds must lie within one second of the time left, since a frame
        // may pass between the reads; at a match time of 7 the labels must show 1:52 to 1:54.
        Assert.InRange(int.Parse(Label("Time/time_minute").text) * 60 + int.Parse(Label("Time/time_second").text), left - 1, left + 1);
        // Rows List01 to List04 hold the top four names, and List06 holds the player's own row.
        string[] names = Enumerable.Range(1, 4).Select(i => Label("Ranking/List0" + i + "/name").text).ToArray();
        Assert.Contains("Player1", names);
        Assert.Equal("Player1", Label("Ranking/List06/name").text);
    }

    [Fact]
    public void DashAndChopPressesBecomeTheNextInputSent()
    {
        ToBattle("u3", 5, EGameMode.Chaotic);
        // Another seat of the room sees the player's input in the relay's frames.
        List<ioGameSimpleCommand> seen = new List<ioGameSimpleCommand>();
        // The observer is a separate LockStepMain instance that joins the same room id; its
        // callback keeps the first command of each frame it receives.
        observer = new LockStepMain();
        observer.Init();
        observer.initialize(1, (uint)RoomModel.Instance.roomId, Enumerable.Range(0, 20).Select(i => (uint)i).ToList(), 0, DateTime.Now);
        observer.setCallback((delta, cmds) => seen.Add(cmds[0]), null);
        observer.doStart();
        // sees ticks the host and pumps the observer until the latest command matches, failing
        // after 900 ticks.
        Func<Func<ioGameSimpleCommand, bool>, bool> sees = want =>
            Harness.TickUntil(() => { observer.doUpdate(); return seen.Count > 0 && want(seen.Last()); }, 900, 5);

        // Before any press, the operate commands carry both flags clear; dash sets mS0, chop sets
        // mS1, and each release clears its flag again.
        Assert.True(sees(c => c.mType == ioGameSimpleCommand.EType.Operate && !c.mS0 && !c.mS1));
        Assert.True(HeadlessHost.Press(Hud + "UseAttack/dash", true));
        Assert.True(sees(c => c.mS0 && !c.mS1));
        Assert.True(HeadlessHost.Press(Hud + "UseAttack/dash", false));
        Assert.True(HeadlessHost.Press(Hud + "UseAttack/chop", true));
        Assert.True(sees(c => !c.mS0 && c.mS1));
        Assert.True(HeadlessHost.Press(Hud + "UseAttack/chop", false));
        Assert.True(sees(c => !c.mS0 && !c.mS1));
    }

    [Fact]
    public void FinishedMatchReachesTheResultAndCommitsIt()
    {
        ToBattle("u4", 5, EGameMode.Chaotic);
        int gold = UserModel.instance.getmaterial("gold");
        // A short WinTime is what lets the result state arrive within the wait below.
        relay.WinTime = TimeSpan.FromSeconds(1);

        Assert.True(Harness.TickUntil(() => StateManager.Instance.getCurrentState() is State_result, 600, 5));
        FightResult result = SolvaLio.Singleton<FightResult>.Instance;
        Assert.Equal(4, result.playerGroup.Count);
        // The player is uid 0 in the result.
        Assert.Equal(0, result.playerUID);
        // Gold changes only once the commit has come back, so the totals are compared after this
        // wait.
        Assert.True(Harness.TickUntil(() => UserModel.instance.getmaterial("gold") != gold, 300, 5));
        PlayerResult me = result.playerGroup.Single(r => r.userId == "u4");
        Assert.True(me.allgold > 0);
        // With 100 gold before and an allgold of 20, the player must hold 120.
        Assert.Equal(gold + me.allgold, UserModel.instance.getmaterial("gold"));
        // The battle's heroes are cleared by the time the result shows.
        Assert.Null(Game.heroes);

        Assert.True(HeadlessHost.Click("UI/Camera/Windows/FightResult/btn_back"));
        Assert.True(Harness.TickUntil(() => GameObject.Find("MainView/Start") != null, 300));
        Assert.Equal("State_main", Data.currstate);
        // The result's analytics (MainViewCtrl.lua): the ranking's first three heroes and the player's committed reward.
        Assert.Equal(result.playerGroup.Take(3).Select(r => (object)BaseDataMgr.instance.GetGameItemData(Data.shopitems[r.configId])).Append(me.allgold),
            new[] { "Hero1", "Hero2", "Hero3" }.Select(h => TalkingDataGA.Events.Last(e => e.Key == "State_Rank_First3hero").Value[h]).Append(TalkingDataGA.Events.Last(e => e.Key == "State_GameOver_PlayerReward").Value["Reward_Gold"]));
        // A commit that fails is reported, not dropped.
        game.Stop();
        // With the game server stopped, calling S2CList again must log a line starting with
        // Ice::Connection; a condition of false makes TickUntil run all 30 ticks.
        Assert.Matches("(?m)^Ice::Connection", Logged(() => { State_result.Instance.S2CList(); Harness.TickUntil(() => false, 30); }));
    }

    [Fact]
    public void LifeBarFollowsAHerosLife()
    {
        ToBattle("u5", 5, EGameMode.Chaotic);
        // Hero slot 4 is the first robot, whose life bar shows the name AI1.
        ObjBehavior robot = Game.heroes[4];
        // The robot's bar is the one whose follow target is the robot's transform.
        LifeBar bar = GameObject.Find("HUD").GetComponentsInChildren<LifeBar>().Single(b => b.GetComponent<UIFollowTarget>().target == robot.transform);
        Func<string, UISlider> slider = name => bar.transform.Find(name).GetComponent<UISlider>();
        Assert.Equal("AI1", bar.transform.Find("Name").GetComponent<UILabel>().text);
        Assert.True(Harness.TickUntil(() => robot.state.state == ObjBehavior.EState.Alive, 900, 5));
        // One more tick after Alive lets the bar catch up before its value is read.
        HeadlessHost.Tick();
        float before = (float)robot.life / (float)robot.lifeMax;
        // The bar's value is life over lifeMax, compared to three decimal places.
        Assert.Equal(before, slider("Health").value, 3);

        // Zone damage, as the battle-royale zone deals it; none is taken while the robot is
        // invincible (dashing) or blocks, so it is dealt again a frame later.
        Assert.True(Harness.TickUntil(() => robot.Hurt(robot.lifeMax * (Fix32)0.4, null, (int)EHurtType.Shrink) > Fix32.Zero, 60, 0));
        HeadlessHost.Tick();

        float left = (float)robot.life / (float)robot.lifeMax;
        Assert.True(left < before);
        Assert.Equal(left, slider("Health").value, 3);
        // HealthBottom lags above Health after a hit and must come down to it within 120 frames.
        Assert.True(slider("HealthBottom").value > left);
        Assert.True(Harness.TickUntil(() => slider("HealthBottom").value <= slider("Health").value + 0.001f, 120, 0));
        // The debug key's heal is for local lockstep only: here it would leave the other clients.
        Fix32 hurt = robot.life;
        HeadlessHost.TapKey(KeyCode.Space);
        HeadlessHost.Tick(2);
        // Space must not raise the robot's life.
        Assert.True(robot.life <= hurt);
    }

    [Fact]
    public void BattleRoyaleButtonPlaysAMatchFromTheSpawnPointsToTheResult()
    {
        ToMainMenu("u6");
        // The map's objects go into the battle's scene when it loads, as the start's place: puts them.
        Program.PlaceOnNextSceneLoad("Scene/SpawnPointsAndBoxes");
        Assert.True(HeadlessHost.Click("UI/Camera/Windows/MainView/StartBR"));
        // The wait ends when the mode is GameModeBR and four heroes have objects and are on the
        // battle.
        Assert.True(Harness.TickUntil(() => Game is GameModeBR && Game.heroes != null
            && Game.heroes.Count(h => h._obj != null && h.state.IsOnBattle()) == 4, 900, 2));

        Assert.Equal(6, Data.map);
        Vector2F[] points = Enumerable.Range(0, 4).Select(i => GameObject.Find("SpawnPoint_" + i).GetComponent<Transform2F>().position).ToArray();
        // Each of the four SpawnPoint objects holds exactly one hero body.
        Assert.All(points, p => Assert.Single(Game.heroes, h => h._obj != null && h.body.Position == p));
        Assert.True(Harness.TickUntil(() => Label("BattlePanel/num").text == "4", 60, 5));
        relay.WinTime = TimeSpan.FromSeconds(1);
        Assert.True(Harness.TickUntil(() => StateManager.Instance.getCurrentState() is State_result, 600, 5));
        Assert.Equal(4, SolvaLio.Singleton<FightResult>.Instance.playerGroup.Count);
    }
}
