/*
 * Builds small DWorld setups with no host or scene, steps them by one thirtieth of a second, and
 * checks positions, listener calls and search results; the last test calls the line intersection
 * algorithms without a world. Circle is the shared helper: it adds a radius-one circle body at (x,
 * y) on one layer, and each test then adds the collision or trigger layers it needs.
 */
using System.Collections.Generic;
using FixedMath;
using UnityEngine;
using Xunit;

/// <summary>
/// DWorld stepping, contacts, triggers and searches, and the sword's line hit test.
/// </summary>
public class PhysicsTests
{
    /// <summary>
    /// One frame at 30 steps per second, in fixed point.
    /// </summary>
    private static readonly Fix32 Dt = Fix32.One / 30;

    private static DBody Circle(DWorld world, Fix32 x, Fix32 y, Fix32 mass, LayerType layer, GameObject go = null)
    {
        Vector2F pos = new Vector2F(x, y);
        // Each collider has radius one, so two circles touch when their centres are two apart.
        DBody body = new DBody(new DCircleCollider(pos, Fix32.One), pos, mass, Fix32.Zero, Fix32.One, go);
        body.SetLayer(layer);
        world.AddObject(body);
        return body;
    }

    [Fact]
    public void TwoCirclesThatMeetArePushedApart()
    {
        DWorld world = new DWorld();
        // The centres are 1.5 apart, so the circles overlap by 0.5; both bodies must collide with
        // Player for the push to happen.
        DBody a = Circle(world, 10, 10, 1, LayerType.Player);
        DBody b = Circle(world, (Fix32)11.5, 10, 1, LayerType.Player);
        a.AddCollideLayer(LayerType.Player);
        b.AddCollideLayer(LayerType.Player);

        world.Step(Dt);
        Assert.True(a.Position.x < 10 && b.Position.x > (Fix32)11.5);
        for (int i = 0; i < 30; i++)
        {
            world.Step(Dt);
        }
        // After 31 steps they are about two radii apart, with 0.02 of slack.
        Assert.True(Vector2F.Distance(a.Position, b.Position) >= (Fix32)1.98);
    }

    [Fact]
    public void ImmovableBlockStaysWhileHeroIsPushedOut()
    {
        DWorld world = new DWorld();
        // The block has mass 0 and a box spanning x 20 to 30 and y 0 to 10.
        DBody block = new DBody(new DBoxCollider(new Vector2F(20, 0), new Vector2F(30, 10)), new Vector2F(25, 5), 0, 0, 0);
        block.SetLayer(LayerType.Block);
        block.AddCollideLayer(LayerType.Player);
        world.AddObject(block);
        // The hero's edge reaches x 20.5, overlapping the block's left side by 0.5.
        DBody hero = Circle(world, (Fix32)19.5, 5, 1, LayerType.Player);

        world.Step(Dt);
        Assert.Equal(new Vector2F(25, 5), block.Position);
        Assert.True(hero.Position.x < (Fix32)19.5);
    }

    [Fact]
    public void TriggerBodyFiresEnterAndExitListeners()
    {
        DWorld world = new DWorld();
        DBody sword = Circle(world, 20, 20, 1, LayerType.Sword);
        sword.AddTriggerLayer(LayerType.Player, LayerType.TreasureBox);
        DBody hero = Circle(world, 21, 20, 1, LayerType.Player);
        hero.AddTriggerLayer(LayerType.Sword);
        List<string> log = new List<string>();
        sword.AddOnTriggerListener(o => log.Add("enter"), o => log.Add("exit"));
        sword.AddOnCollideListener(o => log.Add(o == hero ? "collide" : "?"));

        world.Step(Dt);
        world.Step(Dt);
        // Over two steps the log reads collide, enter, collide: enter is logged once while the
        // overlap lasts, and the trigger pair leaves the hero where it was.
        Assert.Equal(new[] { "collide", "enter", "collide" }, log);
        Assert.Equal(new Vector2F(21, 20), hero.Position);

        // Moving the hero 10 along x, to x 31, ends the overlap, so the next step logs exit.
        hero.Transform(new Vector2F(10, 0));
        world.Step(Dt);
        Assert.Equal("exit", log[log.Count - 1]);
    }

    [Fact]
    public void FindBodiesByTagAndRangeSkipsBodiesWithoutGameObject()
    {
        DWorld world = new DWorld();
        DBody near = Circle(world, 5, 5, 1, LayerType.Player, new GameObject("near") { tag = "Unit" });
        DBody far = Circle(world, 30, 5, 1, LayerType.Player, new GameObject("far") { tag = "Unit" });
        DBody grass = Circle(world, 6, 5, 0, LayerType.GrassBox, new GameObject("grass") { tag = "Grass" });
        // This body has no GameObject and lies one unit away, yet it is never returned.
        Circle(world, 5, 6, 1, LayerType.Player);
        Vector2F pos = new Vector2F(5, 5);

        // With a range of 5, far at 25 away is out.
        Assert.Equal(new[] { near }, world.FindBodies(pos, 5, false, "Unit"));
        Assert.Equal(new[] { near, grass }, world.FindBodies(pos, 5, false, "Unit", "Grass"));
        // With touch the range reaches the collider's edge: far's circle starts at 24.
        Assert.Equal(new[] { near, far }, world.FindBodies(pos, (Fix32)24.5, true, "Unit"));
        // Range 0 means any distance; the nearest wins.
        Assert.Same(far, world.FindBody(new Vector2F(20, 5), 0, false, "Unit"));
        // No body carries that tag, so the search returns null.
        Assert.Null(world.FindBody(pos, 5, false, "TreasureBox"));
    }

    [Fact]
    public void SwordWidthLineHitsCircleOnBladeAndMissesBeyondItsEnd()
    {
        // Both shape kinds use the width test along the segment from (0,0) to (4,0).
        LineIntersectAlg alg = LineIntersectAlg.Get(ELineCircleIntersectAlgType.QuickWidth, ELineBoxIntersectAlgType.QuickWidth);
        Vector2F start = Vector2F.Zero;
        Vector2F end = new Vector2F(4, 0);
        Vector2F hit;

        // A unit circle at (2,1) reaches the segment's line at y 0.
        Assert.True(alg.Intersect(start, end, Fix32.Half, new DCircleCollider(new Vector2F(2, 1), Fix32.One), out hit));
        // At x 4.8 the circle's near edge lies at 3.8, before the segment's end at 4.
        Assert.True(alg.Intersect(start, end, Fix32.Half, new DCircleCollider(new Vector2F((Fix32)4.8, 0), Fix32.One), out hit));
        // At x 6 the near edge lies at 5, past the end.
        Assert.False(alg.Intersect(start, end, Fix32.Half, new DCircleCollider(new Vector2F(6, 0), Fix32.One), out hit));
        Assert.False(alg.Intersect(start, end, Fix32.Half, new DCircleCollider(new Vector2F(10, Fix32.Half), Fix32.One), out hit));
        // The plain quick test no longer treats a horizontal segment as an endless line.
        ILineCircleIntersectAlg quick = LineCircleIntersectAlgFactory.instance.Get(ELineCircleIntersectAlgType.Quick);
        Assert.False(quick.Intersect(start, end, 0, new Vector2F(10, Fix32.Half), Fix32.One, out hit));
        // A box smaller than the strip, between its edges, is hit too.
        Assert.True(alg.Intersect(start, end, 2, new DBoxCollider(new Vector2F((Fix32)1.8, (Fix32)0.3), new Vector2F((Fix32)2.2, (Fix32)0.6)), out hit));
        // The exact test reports a crossing, at the middle of its chord.
        ILineCircleIntersectAlg exact = LineCircleIntersectAlgFactory.instance.Get(ELineCircleIntersectAlgType.Normal);
        // A circle of radius 2 at (2,1) crosses y 0 at x equal to 2 plus or minus the square root
        // of 3, so the middle of the chord is (2,0).
        Assert.True(exact.Intersect(start, end, 0, new Vector2F(2, 1), 2, out hit));
        Assert.Equal(new Vector2F(2, 0), hit);
        // A centre 3 above the line with radius 2 never reaches it.
        Assert.False(exact.Intersect(start, end, 0, new Vector2F(2, 3), 2, out hit));
    }
}
