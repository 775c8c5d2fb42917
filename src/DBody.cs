using System;
using System.Collections.Generic;
using FixedMath;
using UnityEngine;

/// <summary>
/// A rigid body of the fixed-point 2D world. Position and the collider are set apart (callers
/// set both); Transform moves both. Mass 0 means immovable (InvMass 0). Drag multiplies the
/// velocity once per step. Layers decide which other bodies it collides with or only triggers.
/// </summary>
public class DBody
{
    private static int sNextId;

    private readonly int mId;
    private readonly DCollider mCollider;
    private readonly GameObject mGameObject;
    private Vector2F mPosition;
    private Vector2F mPrePosition;
    private Vector2F mVelocity;
    private Vector2F mForce;
    private Fix32 mMass;
    private Fix32 mInvMass;
    private readonly Fix32 mRestitution;
    private readonly Fix32 mDrag;
    private int mLayer;
    private int mCollideMask;
    private int mTriggerMask;
    private Action<DBody> mOnCollide;
    private Action<DBody> mOnTriggerEnter;
    private Action<DBody> mOnTriggerExit;
    private List<DBody> mTriggering = new List<DBody>();
    private List<DBody> mTriggered = new List<DBody>();

    /// <summary>
    /// Extra displacement for the next step only (kinematic move); cleared by the integrator.
    /// </summary>
    public Vector2F translate;

    /// <summary>
    /// A trigger body only triggers: its collide layers count as trigger layers too.
    /// </summary>
    public bool isTrigger;

    public IDBodyComponent component;

    // Space bookkeeping of DWorld: whether it is in the world and in the grid, and its cell range.
    internal bool inWorld;
    internal bool inSpace;
    internal int cellMinX, cellMinY, cellMaxX, cellMaxY;

    public DBody(DCollider collider, Vector2F pos, Fix32 mass, Fix32 restitution, Fix32 drag)
        : this(collider, pos, mass, restitution, drag, null)
    {
    }

    public DBody(DCollider collider, Vector2F pos, Fix32 mass, Fix32 restitution, Fix32 drag, GameObject gameObject)
    {
        mId = ++sNextId;
        mCollider = collider;
        collider.Body = this;
        mPosition = pos;
        mPrePosition = pos;
        Mass = mass;
        mRestitution = restitution;
        mDrag = drag;
        mGameObject = gameObject;
    }

    /// <summary>
    /// Setting it places the body (the collider is set apart) and resets interpolation.
    /// </summary>
    public Vector2F Position
    {
        get { return mPosition; }
        set { mPosition = value; mPrePosition = value; }
    }

    public Vector2F Velocity
    {
        get { return mVelocity; }
        set { mVelocity = value; }
    }

    public Vector2F Force { get { return mForce; } }

    public Fix32 Mass
    {
        get { return mMass; }
        set
        {
            mMass = value;
            mInvMass = value > Fix32.Zero ? Fix32.One / value : Fix32.Zero;
        }
    }

    public Fix32 InvMass { get { return mInvMass; } }

    public Fix32 Restitution { get { return mRestitution; } }

    public Fix32 Drag { get { return mDrag; } }

    public int layer { get { return mLayer; } }

    public DCollider Collider { get { return mCollider; } }

    public GameObject gameObject { get { return mGameObject; } }

    public int GetID()
    {
        return mId;
    }

    public override int GetHashCode()
    {
        return mId;
    }

    public void AddForce(Vector2F force)
    {
        mForce += force;
    }

    public void ClearForces()
    {
        mForce = Vector2F.Zero;
    }

    /// <summary>
    /// Moves the body and its collider.
    /// </summary>
    public void Transform(Vector2F translation)
    {
        mPosition += translation;
        mCollider.Transform(translation);
    }

    public bool IsFixed()
    {
        return mInvMass == Fix32.Zero;
    }

    /// <summary>
    /// Display position between the last two steps, by DWorld.alpha (0 = previous, 1 = current).
    /// </summary>
    public Vector3 InterpolatedPosition()
    {
        return Vector3.Lerp(mPrePosition.ToVector3(), mPosition.ToVector3(), DWorld.alpha);
    }

    internal void BeginStep()
    {
        mPrePosition = mPosition;
    }

    public void SetLayer(LayerType layerType)
    {
        mLayer = (int)layerType;
    }

    public void AddCollideLayer(params LayerType[] layers)
    {
        foreach (LayerType l in layers)
        {
            mCollideMask |= 1 << (int)l;
        }
    }

    public void AddTriggerLayer(params LayerType[] layers)
    {
        foreach (LayerType l in layers)
        {
            mTriggerMask |= 1 << (int)l;
        }
    }

    public bool IsTrigger(int otherLayer)
    {
        return ((isTrigger ? mTriggerMask | mCollideMask : mTriggerMask) & (1 << otherLayer)) != 0;
    }

    public bool IsCollideOrTrigger(int otherLayer)
    {
        return ((mTriggerMask | mCollideMask) & (1 << otherLayer)) != 0;
    }

    /// <summary>
    /// Called for every contact and trigger overlap, once per step while it lasts.
    /// </summary>
    public void AddOnCollideListener(Action<DBody> listener)
    {
        mOnCollide += listener;
    }

    /// <summary>
    /// enter is called in the step a trigger overlap starts, exit in the step it ends.
    /// </summary>
    public void AddOnTriggerListener(Action<DBody> enter, Action<DBody> exit)
    {
        mOnTriggerEnter += enter;
        mOnTriggerExit += exit;
    }

    /// <summary>
    /// Records a trigger overlap with other in this step.
    /// </summary>
    public void OnBodyTrigger(DBody other)
    {
        if (!mTriggering.Contains(other))
        {
            mTriggering.Add(other);
        }
    }

    internal void OnCollide(DBody other)
    {
        if (mOnCollide != null)
        {
            mOnCollide(other);
        }
    }

    /// <summary>
    /// Fires enter for overlaps new in this step and exit for those gone, then starts a new record.
    /// </summary>
    internal void UpdateTriggers()
    {
        List<DBody> last = mTriggered;
        mTriggered = mTriggering;
        mTriggering = last;
        // Copies, so a listener may remove bodies from the world.
        DBody[] now = mTriggered.ToArray();
        DBody[] before = last.ToArray();
        last.Clear();
        foreach (DBody other in now)
        {
            if (Array.IndexOf(before, other) < 0 && mOnTriggerEnter != null)
            {
                mOnTriggerEnter(other);
            }
        }
        foreach (DBody other in before)
        {
            if (Array.IndexOf(now, other) < 0 && mOnTriggerExit != null)
            {
                mOnTriggerExit(other);
            }
        }
    }

    internal void ClearTriggers()
    {
        mTriggering.Clear();
        mTriggered.Clear();
    }

    public override string ToString()
    {
        return "DBody " + mId + " at " + mPosition;
    }
}
