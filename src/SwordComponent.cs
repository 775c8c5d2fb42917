/*
 * Drives a blade attached to an ObjBehavior: the blade is a segment along a rotated direction from
 * the owner, stood for in the physics world by a trigger circle around its middle. Rebirth
 * activates it and adds its body to the world, Update moves it each tick and Destroy removes it.
 * When the circle touches a body, OnCollide runs a precise segment test using the blade width and
 * applies damage, with two alternating hit sets so that continued contact does not hit every tick.
 */
using UnityEngine;
using System.Collections.Generic;
using FixedMath;
using peldevio.toywar;
using peldevio.common.tools;

public class SwordComponent
{
    private ObjBehavior mOB;
    private Fix32 mStartOffset;
    private Fix32 mCenterOffset;
    private Fix32 mEndOffset;
    private Vector2F mStart;
    private Vector2F mEnd;
    private Fix32 mLength;
    private Fix32 mScaledLength;
    private Fix32 mRelAngle;
    private Fix32 mWidth;
    private Fix32 mScaledWidth;
    private Fix32 mMass;
    private Vector2F mPos;
    private Vector2F mPrePos;

    /// <summary>
    /// Circle of radius half the scaled length centered mid-blade; it only gates the finer segment
    /// test in OnCollide.
    /// </summary>
    private DCircleCollider mCollider;
    
    private DBody mBody;
    
    private LineIntersectAlg mAlg;

    /// <summary>
    /// Two hit sets indexed by mCurList and mPreList, which Update swaps; a body found in the
    /// previous set was touching the tick before.
    /// </summary>
    private HashSet<DBody>[] mColliders;
    private int mCurList;
    private int mPreList;

    private Configs mConfigs;

    public SwordComponent(ObjBehavior ob, Fix32 length, 
        Fix32 relAngle, Fix32 width, Fix32 mass, ELineCircleIntersectAlgType typeCircle, 
        ELineBoxIntersectAlgType typeBox)
    {
        mOB = ob;
        mLength = length;
        mRelAngle = relAngle;
        mWidth = width;
        mMass = mass;

        mCollider = new DCircleCollider(Vector2F.Zero, length * Fix32.Half);
        mBody = new DBody(mCollider, Vector2F.Zero, mMass, Fix32.Zero, Fix32.Half);
        mBody.SetLayer(LayerType.Sword);
        mBody.AddTriggerLayer(LayerType.Player, LayerType.TreasureBox); 
        mBody.AddOnCollideListener(OnCollide);

        mAlg = LineIntersectAlg.Get(typeCircle, typeBox);

        mColliders = new HashSet<DBody>[2];
        mColliders[0] = new HashSet<DBody>();
        mColliders[1] = new HashSet<DBody>();
        mCurList = 0;
        mPreList = 1;

        mConfigs = ConfigManager.instance.configs;
    }

    public Fix32 scaledLength { get { return mScaledLength; } }

    public void Update(Fix32 angle, Vector2F unitTrans)
    {
        if (!mIsActive)
        {
            return;
        }
        UpdatePos(angle);
        // Movement this tick: the owner's translation plus the shift of the blade center caused by
        // rotation.
        mBody.translate = unitTrans + mPos - mPrePos;
        mPrePos = mPos;
        // Swap the sets and clear the new current one, so this tick's contacts are compared only
        // against the tick before.
        mPreList = mCurList;
        mCurList = 1 - mCurList;
        mColliders[mCurList].Clear();
    }

    public void UpdatePos(Fix32 angle)
    {
        // All three points lie on one ray from the owner at the summed angle, at the start, center
        // and end offsets that Resize sets.
        Fix32 resAngle = mRelAngle + angle;
        Fix32 sinA = Fix32.Sin(resAngle);
        Fix32 cosA = Fix32.Cos(resAngle);
        mPos.x = mCenterOffset * cosA;
        mPos.y = mCenterOffset * sinA;
        mStart.x = mStartOffset * cosA;
        mStart.y = mStartOffset * sinA;
        mEnd.x = mEndOffset * cosA;
        mEnd.y = mEndOffset * sinA;
    }

    public void DrawGizmos()
    {
        if (!mIsActive)
        {
            return;
        }
        Vector2F from = mOB.body.Position + mStart;
        Vector2F to = mOB.body.Position + mEnd;
        Gizmos.DrawLine(from.ToVector3() + Vector3.up, to.ToVector3() + Vector3.up);
    }

    public void Rebirth(Fix32 angle, Fix32 offset)
    {
        if (mIsActive)
        {
            return;
        }
        // Set before Resize, which does nothing while inactive; the previous position is then
        // synced so the first Update adds no rotation jump.
        mIsActive = true;
        Resize(offset);
        UpdatePos(angle);
        mPrePos = mPos;
        
        Vector2F center = mOB.body.Position + mPos;
        mCollider.SetPosition(center);
        mBody.Position = center;
        DWorld.Instance.AddObject(mBody);
        for (int i = 0; i < 2; i++)
        {
            mColliders[i].Clear();
        }
        if (mOB.arrow != null)
        {
            mOB.arrow.SetActive(true);
        }
        
        mOB.moveEffect1.transform.gameObject.SetActive(true);
    }

    public void Destroy()
    {
        if (!mIsActive)
        {
            return;
        }
        DWorld.Instance.RemoveObject(mBody);
        mIsActive = false;
    }

    public void Resize(Fix32 offset)
    {
        if (!mIsActive)
        {
            return;
        }
        // Example: length 2 with scale 1.5 gives scaled length 3 and radius 1.5; with offset 0.5
        // the blade runs from 0.5 to 3.5 with its center at 2.
        Fix32 scale = mConfigs.level.GetScale(mOB.mConfig, mOB.level);
        mScaledLength = mLength * scale;
        Fix32 radius = mScaledLength * Fix32.Half;
        mStartOffset = offset;
        mCenterOffset = mStartOffset + radius;
        mEndOffset = mStartOffset + mScaledLength;
        mCollider.Radius = radius;
        mScaledWidth = mWidth * scale;
    }

    private bool mIsActive;
    private GameObject weapon;

    private void OnCollide(DBody other)
    {
        // Only Block and TreasureBox take hits, and only when they have a component; the owner's
        // own body, which the blade's circle touches, is never hit.
        if (other.layer != (uint)LayerType.Block && other.layer != (uint)LayerType.TreasureBox)
        {
            return;
        }

        if (other.component == null || other == mOB.body)
        {
            return;
        }
        Vector2F from = mOB.body.Position + mStart;
        Vector2F to = mOB.body.Position + mEnd;
        Vector2F hitPoint;
        if (!mAlg.Intersect(from, to, mScaledWidth, other.Collider, out hitPoint))
        {
            return;
        }

        // Recorded before the previous-tick check so continued contact stays marked; a body is hit
        // only on a tick where it was not touching the blade the tick before.
        mColliders[mCurList].Add(other);
        if (mColliders[mPreList].Contains(other))
        {
            return;
        }

        // hit!
        if (other.layer == (uint)LayerType.Block)
        {
            // Block targets fire the onTargetHealthRel and then onAttack skill conditions before
            // the damage is read.
            mOB.CastSkillById(Skill.ConditionEnum.onTargetHealthRel,mOB, (ObjBehavior)other.component);
            mOB.CastSkillById(Skill.ConditionEnum.onAttack, mOB, (ObjBehavior)other.component);
        }

        Fix32 atk = mOB.GetDamgeWithSkill();

        if (mOB.isPlayer)
        {
            Debug.Log("Skill Atk:" +
                (float)atk +
                "Skill Bonus Rel is : " + (float)mOB.mAtkBonusRel + 
                "Skill Bonus Abs is:" + mOB.mAtkBonusAbs);
        }

        other.component.Hurt(atk, mOB, 0);
    }
    
}
