using System;
using System.Collections.Generic;
using FixedMath;

/// <summary>
/// The fixed-point 2D world of a battle. Bodies live in a uniform grid of Cells (the broad
/// phase) covering sceneWidth x sceneHeight from (0,0) in cells of cellSize; bodies outside it
/// fall into the border cells. Step runs: pre listeners, forces and moves through the
/// integrator, collision search, contact resolution, collide listeners (contacts and triggers),
/// trigger enter/exit, post listeners. Everything runs in insertion order, so it is deterministic.
/// </summary>
public class DWorld
{
    /// <summary>
    /// The world lies in the ground plane, so there is no gravity in it.
    /// </summary>
    public static readonly Vector2F GRAVITY = Vector2F.Zero;

    /// <summary>
    /// Fraction of the next step already elapsed, for DBody.InterpolatedPosition; 1 shows the
    /// current step.
    /// </summary>
    public static float alpha = 1f;

    /// <summary>
    /// When set, heroes place their models by dead reckoning instead of interpolation.
    /// </summary>
    public static bool bVisualCalcEnable;

    private static DWorld sInstance;

    public static DWorld Instance
    {
        get
        {
            if (sInstance == null)
            {
                sInstance = new DWorld();
            }
            return sInstance;
        }
    }

    // Scene size and grid cell size in world units; the grid follows them at the next use.
    public int sceneWidth = 100;
    public int sceneHeight = 100;
    public int cellSize = 10;

    /// <summary>
    /// Share of the overlap (beyond Slop) removed per step, and the overlap left alone.
    /// </summary>
    private static readonly Fix32 Percent = (Fix32)0.8;
    private static readonly Fix32 Slop = (Fix32)0.01;

    private readonly IIntegrator mIntegrator = new EulerImplicit();
    private readonly List<DBody> mBodies = new List<DBody>();
    private readonly HashSet<Manifold> mManifolds = new HashSet<Manifold>();
    private readonly Dictionary<int, Manifold> mTriggers = new Dictionary<int, Manifold>();
    private Cell[] mCells = new Cell[0];
    private int mCols;
    private int mRows;
    private int mGridWidth;
    private int mGridHeight;
    private int mGridCell;
    private Action<Fix32> mPreListeners;
    private Action<Fix32> mPostListeners;

    public void AddPhysicsPreListener(Action<Fix32> listener)
    {
        mPreListeners += listener;
    }

    public void RemovePhysicsPreListener(Action<Fix32> listener)
    {
        mPreListeners -= listener;
    }

    public void AddPhysicsPostListener(Action<Fix32> listener)
    {
        mPostListeners += listener;
    }

    public void RemovePhysicsPostListener(Action<Fix32> listener)
    {
        mPostListeners -= listener;
    }

    /// <summary>
    /// Adds the body to the world and its space; adding it again does nothing.
    /// </summary>
    public void AddObject(DBody body)
    {
        if (body.inWorld)
        {
            return;
        }
        body.inWorld = true;
        mBodies.Add(body);
        AddToSpace(body);
    }

    public void RemoveObject(DBody body)
    {
        if (!body.inWorld)
        {
            return;
        }
        RemoveFromSpace(body);
        body.inWorld = false;
        body.ClearTriggers();
        mBodies.Remove(body);
    }

    /// <summary>
    /// Puts the body into the grid cells its collider covers now.
    /// </summary>
    public void AddToSpace(DBody body)
    {
        if (body.inSpace)
        {
            return;
        }
        EnsureGrid();
        DBoxCollider box = body.Collider.GetContainer();
        body.cellMinX = CellIndex(box.Min.x, mCols);
        body.cellMinY = CellIndex(box.Min.y, mRows);
        body.cellMaxX = CellIndex(box.Max.x, mCols);
        body.cellMaxY = CellIndex(box.Max.y, mRows);
        body.inSpace = true;
        for (int y = body.cellMinY; y <= body.cellMaxY; y++)
        {
            for (int x = body.cellMinX; x <= body.cellMaxX; x++)
            {
                mCells[y * mCols + x].Insert(body);
            }
        }
    }

    /// <summary>
    /// Takes the body out of the cells it was put in, wherever it is now.
    /// </summary>
    public void RemoveFromSpace(DBody body)
    {
        if (!body.inSpace)
        {
            return;
        }
        body.inSpace = false;
        for (int y = body.cellMinY; y <= body.cellMaxY; y++)
        {
            for (int x = body.cellMinX; x <= body.cellMaxX; x++)
            {
                mCells[y * mCols + x].Remove(body);
            }
        }
    }

    public void Step(Fix32 delta)
    {
        if (mPreListeners != null)
        {
            mPreListeners(delta);
        }
        DBody[] bodies = mBodies.ToArray();
        foreach (DBody body in bodies)
        {
            body.BeginStep();
            mIntegrator.IntegrateForces(body, delta);
            mIntegrator.IntegrateVelocities(body, delta);
        }
        UpdateSpace(bodies);

        mManifolds.Clear();
        foreach (Cell cell in mCells)
        {
            cell.FindCollisions(mManifolds, mTriggers);
        }
        foreach (Manifold m in mManifolds)
        {
            if (!m.IsTrigger())
            {
                Resolve(m);
            }
        }
        foreach (Manifold m in mManifolds)
        {
            DBody a = m.GetA();
            DBody b = m.GetB();
            // A listener may have taken a body out of the world already.
            if (a.inWorld && b.inWorld)
            {
                a.OnCollide(b);
            }
            if (a.inWorld && b.inWorld)
            {
                b.OnCollide(a);
            }
        }
        foreach (DBody body in bodies)
        {
            if (body.inWorld)
            {
                body.UpdateTriggers();
            }
        }

        if (mPostListeners != null)
        {
            mPostListeners(delta);
        }
    }

    /// <summary>
    /// Bodies with a GameObject of one of the tags within range of pos (range 0 or less: any
    /// distance), the caller's own body included. With touch, the range reaches the collider's
    /// edge; otherwise the body's position must lie within it.
    /// </summary>
    public List<DBody> FindBodies(Vector2F pos, Fix32 range, bool touch, params string[] tags)
    {
        List<DBody> found = new List<DBody>();
        foreach (DBody body in mBodies)
        {
            if (Matches(body, tags) && (range <= Fix32.Zero || Distance(body, pos, touch) <= range))
            {
                found.Add(body);
            }
        }
        return found;
    }

    /// <summary>
    /// The nearest body FindBodies would give for the one tag, or null.
    /// </summary>
    public DBody FindBody(Vector2F pos, Fix32 range, bool touch, string tag)
    {
        DBody nearest = null;
        Fix32 best = Fix32.Zero;
        foreach (DBody body in FindBodies(pos, range, touch, tag))
        {
            Fix32 d = Distance(body, pos, touch);
            if (nearest == null || d < best)
            {
                nearest = body;
                best = d;
            }
        }
        return nearest;
    }

    private static bool Matches(DBody body, string[] tags)
    {
        if (body.gameObject == null)
        {
            return false;
        }
        string tag = body.gameObject.tag;
        return tags.Length == 0 || Array.IndexOf(tags, tag) >= 0;
    }

    private static Fix32 Distance(DBody body, Vector2F pos, bool touch)
    {
        if (!touch)
        {
            return Vector2F.Distance(body.Position, pos);
        }
        DCircleCollider circle = body.Collider as DCircleCollider;
        if (circle != null)
        {
            return Vector2F.Distance(circle.GetPosition(), pos) - circle.Radius;
        }
        DBoxCollider box = body.Collider.GetContainer();
        return Vector2F.Distance(Vector2F.Clamp(pos, box.Min, box.Max), pos);
    }

    /// <summary>
    /// Impulse along the normal (restitution: the smaller of the two), then moves the pair apart
    /// by Percent of the overlap beyond Slop, in inverse proportion to their masses.
    /// </summary>
    private static void Resolve(Manifold m)
    {
        DBody a = m.GetA();
        DBody b = m.GetB();
        Fix32 invMassSum = a.InvMass + b.InvMass;
        if (invMassSum == Fix32.Zero)
        {
            return;
        }
        Vector2F n = m.Normal;
        Fix32 closing = Vector2F.Dot(b.Velocity - a.Velocity, n);
        if (closing < Fix32.Zero)
        {
            Fix32 e = Fix32.Min(a.Restitution, b.Restitution);
            Vector2F impulse = n * (-(Fix32.One + e) * closing / invMassSum);
            a.Velocity -= impulse * a.InvMass;
            b.Velocity += impulse * b.InvMass;
        }
        Fix32 depth = m.Penetration - Slop;
        if (depth > Fix32.Zero)
        {
            Vector2F correction = n * (depth * Percent / invMassSum);
            a.Transform(-(correction * a.InvMass));
            b.Transform(correction * b.InvMass);
        }
    }

    /// <summary>
    /// Moves bodies whose collider now covers other cells into those cells.
    /// </summary>
    private void UpdateSpace(DBody[] bodies)
    {
        EnsureGrid();
        foreach (DBody body in bodies)
        {
            if (!body.inSpace)
            {
                continue;
            }
            DBoxCollider box = body.Collider.GetContainer();
            if (CellIndex(box.Min.x, mCols) != body.cellMinX || CellIndex(box.Min.y, mRows) != body.cellMinY
                || CellIndex(box.Max.x, mCols) != body.cellMaxX || CellIndex(box.Max.y, mRows) != body.cellMaxY)
            {
                RemoveFromSpace(body);
                AddToSpace(body);
            }
        }
    }

    /// <summary>
    /// (Re)builds the grid when the scene or cell size changed, putting the bodies back in.
    /// </summary>
    private void EnsureGrid()
    {
        if (mGridWidth == sceneWidth && mGridHeight == sceneHeight && mGridCell == cellSize)
        {
            return;
        }
        mGridWidth = sceneWidth;
        mGridHeight = sceneHeight;
        mGridCell = cellSize;
        mCols = Math.Max(1, (sceneWidth + cellSize - 1) / cellSize);
        mRows = Math.Max(1, (sceneHeight + cellSize - 1) / cellSize);
        mCells = new Cell[mCols * mRows];
        for (int i = 0; i < mCells.Length; i++)
        {
            mCells[i] = new Cell();
        }
        foreach (DBody body in mBodies)
        {
            if (body.inSpace)
            {
                body.inSpace = false;
                AddToSpace(body);
            }
        }
    }

    private int CellIndex(Fix32 coord, int count)
    {
        return Math.Clamp((int)(coord / mGridCell), 0, count - 1);
    }
}
