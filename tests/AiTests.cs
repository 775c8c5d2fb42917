using System;
using System.Linq;
using BehaviorDesigner.Runtime;
using FixedMath;
using peldevio.toywar;
using Servers;
using UnityEngine;
using Xunit;
using static Harness;

/// <summary>
/// One robot's behaviour tree (Prefabs/AI/bot_normal) in a crown battle against the game-server
/// stand-in, the lockstep stepped locally (one frame per engine frame). The other robots' trees are
/// off, so they stay where a test puts them.
/// </summary>
public class AiTests : IDisposable
{
    private readonly GameServer game = new GameServer();
    private ObjBehavior bot;
    private ObjBehavior foe;

    public AiTests()
    {
        game.Start(0);
    }

    public void Dispose()
    {
        Harness.EndBattle();
        game.Stop();
    }

    private static BehaviorTree Tree(ObjBehavior ob)
    {
        return ob.GetComponentInChildren<BehaviorTree>();
    }

    private Fix32 Dist()
    {
        return Vector2F.Distance(bot.body.Position, foe.body.Position);
    }

    /// <summary>
    /// Boots into a crown battle stepped locally. While the heroes are still invincible (their
    /// swords are built around them when they turn Alive), the first robot stands at (bx,by), the
    /// second robot (the foe) at (fx,fy) and the others far outside; once all are Alive, only the
    /// first robot's tree runs, with full life and no rage.
    /// </summary>
    private void Battle(string user, int bx, int by, int fx, int fy)
    {
        Harness.Login(game, user, m => m.dontUseLockstepSvr = true);
        Data.map = 5;
        Data.mode = EGameMode.Chaotic;
        StateManager.Instance.ChangeState("State_gaming");
        Assert.True(Harness.TickUntil(() => Game != null && Game.player != null && Game.player.state.IsOnBattle(), 600, 5));
        bot = Game.heroes[4];
        foe = Game.heroes[5];
        for (int i = 4; i < 7; i++)
        {
            Tree(Game.heroes[i]).DisableBehavior();
        }
        Place(bot, new Vector2F(bx, by));
        Place(foe, new Vector2F(fx, fy));
        Place(Game.player, new Vector2F(-50, -50));
        Place(Game.heroes[6], new Vector2F(150, 150));
        Assert.True(Harness.TickUntil(() => Game.heroes.All(h => h._obj == null || h.state.state == ObjBehavior.EState.Alive), 200, 0));
        // Their swords are built around them now: nothing is in reach, so no one is hurt, not
        // even by his own sword.
        Fix32[] lives = { bot.life, foe.life };
        HeadlessHost.Tick();
        Assert.Equal(lives, new[] { bot.life, foe.life });
        bot.life = bot.lifeMax;
        bot.rage = Fix32.Zero;
        Tree(bot).EnableBehavior();
    }

    [Fact]
    public void CloseToItsOwnSwordsReachAndHitsAWeakerEnemy()
    {
        Battle("a1", 50, 50, 62, 50);
        // At the top level its sword outreaches any level-0 sword.
        bot.AddExp((Fix32)300);
        bot.life = bot.lifeMax;
        Fix32 foeLife = foe.life;
        Fix32 start = Dist();

        Assert.True(Harness.TickUntil(() => Vector2F.DistanceSquared(bot.body.Position, foe.body.Position) <= Fix32.Square(bot.sword.scaledLength), 90, 0));
        Assert.True(bot.sword.scaledLength > foe.sword.scaledLength);
        Assert.True(Dist() < start);
        // Within its own reach it stops pushing on.
        Assert.Equal(Vector2F.Zero, bot.body.Force);
        Assert.True(Harness.TickUntil(() => foe.life < foeLife, 90, 0));
    }

    [Fact]
    public void FleesFromAStrongerEnemy()
    {
        Battle("a2", 50, 50, 58, 50);
        bot.life = (Fix32)20;

        Assert.True(Harness.TickUntil(() => Dist() > (Fix32)14, 45, 0));
        Assert.True(bot.body.Position.x < (Fix32)45);
    }

    [Fact]
    public void WithRageDashesAtATargetThenWhirlsUpClose()
    {
        Battle("a3", 50, 50, 62, 50);
        bot.rage = (Fix32)100;
        foe.life = Fix32.Min(foe.lifeMax, bot.life) - (Fix32)5;

        Assert.True(Harness.TickUntil(() => bot.state.state == ObjBehavior.EState.Dash, 10, 0));
        Assert.Equal((Fix32)70, bot.rage);
        Assert.True(Harness.TickUntil(() => bot.state.state == ObjBehavior.EState.Alive, 30, 0));
        bot.rage = (Fix32)100;
        Assert.True(Harness.TickUntil(() => bot.state.state == ObjBehavior.EState.WindChop, 90, 0));
        Assert.True(Dist() <= (Fix32)7);
    }

    [Fact]
    public void WithNothingNearGoesForTheNearestFragment()
    {
        Battle("a4", 50, 50, -50, 150);
        Vector2F pos = bot.body.Position;
        Vector2F nearest = DWorld.Instance.FindBodies(pos, Fix32.Zero, false, "ExpFract").Select(b => b.Position).OrderBy(p => (float)Vector2F.DistanceSquared(p, pos)).First();
        Fix32 exp = bot.GetAllExp();

        HeadlessHost.Tick();
        Vector2F want = (nearest - pos).Normalized;
        Assert.True(Vector2F.Dot(bot.mCurrentDirection, want) > (Fix32)0.99);
        Assert.True(Harness.TickUntil(() => bot.GetAllExp() > exp, 300, 0));
    }

    [Fact]
    public void GoesIntoAGrassNearbyAndLurksThere()
    {
        Battle("a7", 50, 50, -50, 150);
        // The tree looks for grass every 4 s of match time (the local lockstep's clock): a bush
        // goes up beside the bot's way, on the map's side, just before that.
        Assert.True(Harness.TickUntil(() => (float)Game.time > 3.8f, 400, 10));
        Vector2F side = new Vector2F(-bot.mCurrentDirection.y, bot.mCurrentDirection.x);
        if (Vector2F.Dot(side, new Vector2F(50, 50) - bot.body.Position) < Fix32.Zero)
        {
            side = -side;
        }
        GameObject bush = new GameObject("Grass");
        bush.transform.SetParent(new GameObject("Grasses").transform);
        BoxComponent shape = bush.AddComponent<BoxComponent>();
        shape.position = bot.body.Position + side * (Fix32)6;
        shape.min = new Vector2F(-2, -2);
        shape.max = new Vector2F(2, 2);
        // A group of its own: bushes of earlier battles stay in their groups.
        bush.AddComponent<GrassBoxComponent>().num = 11;

        // It searches once its running branch ends (a move or a wait of up to a second), then walks
        // in and hides (its task's log says so); that branch may take it across the bush before.
        Harness.Logged(log => Assert.True(Harness.TickUntil(() => bot.isInGrass() && log.ToString().Contains(bot.battleObj._username + " hides in grass 11"), 150, 10)));
        Assert.False(Harness.TickUntil(() => !bot.isInGrass(), 60, 0));
    }

    [Fact]
    public void NearTheZonesEdgeHeadsForTheCentre()
    {
        Battle("a5", 2, 50, -50, 150);

        Assert.True(Harness.TickUntil(() => bot.body.Position.x > (Fix32)5, 30, 0));
        Assert.True(bot.mCurrentDirection.x > (Fix32)0.99);
    }

    [Fact]
    public void DeathStopsTheTreeAndRespawnResumesIt()
    {
        Battle("a6", 50, 50, -50, 150);
        HeadlessHost.Tick();
        Assert.NotEqual(Vector2F.Zero, bot.body.Force);

        bot.Hurt(bot.life, null, (int)EHurtType.Shrink);
        Assert.Equal(ObjBehavior.EState.Death, bot.state.state);
        // The body is out of the world while dead: a running tree would keep adding to its force.
        Vector2F force = bot.body.Force;
        Assert.False(Harness.TickUntil(() => bot.body.Force != force, 80, 0));
        Assert.True(Harness.TickUntil(() => bot.state.IsOnBattle(), 60, 0));
        HeadlessHost.Tick();
        Assert.NotEqual(Vector2F.Zero, bot.body.Force);
    }
}
