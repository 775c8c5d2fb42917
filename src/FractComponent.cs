/*
 * Base for pickup fragments run on the DWorld fixed-point physics. Each fragment owns a small body
 * for direct pickup and a larger one that can pull it in from range. Init builds the bodies,
 * Rebirth adds them to the world and Destroy removes them, while the physics listeners from regPhy
 * drive the lifecycle through the shared mTime counter. A fragment with once set expires after
 * fractOnceTime, and one without it reappears at a random spawn point after fractRefreshTime.
 * Subclasses decide what a pickup grants, how it shows and which effect plays.
 */
using UnityEngine;
using FixedMath;
using peldevio.toywar;

public abstract class FractComponent : MonoBehaviour
{
    public Fix32 radius;
    public Fix32 largeRadius = (Fix32)9;
    public Fix32 mass;

    private DG.Tweening.Tweener attractTweener;
    private ObjBehavior attractObject;

    public ResourceHandle resHandle;
    public ObjBehavior mSelf;
    protected Fix32 mVal;
    DCircleCollider mBodyCollider;
    DBody mBody;
    Vector2F mAttractPosition;
    DBody mLargeBody;
    DCircleCollider mLargeBodyCollider;

    private bool mIsValid;
    private Fix32 mTime;
    private bool mOnce;
    public int id;
    private bool isAttracting;
    private Configs mConfigs;

    public bool once
    {
        set { mOnce = value; }
    }

    public Fix32 val
    {
        get
        {
            return mVal;
        }
        set
        {
            mVal = value;
        }
    }

    public void Awake()
    {
    }

    public bool isValid
    {
        get
        {
            return mIsValid;
        }
    }

    public DBody body
    {
        get { return mBody; }
    }

    /// <summary>
    /// Builds the colliders and bodies only on the first call, so a pooled instance reuses them.
    /// Init does not add them to the world; Rebirth does. self is ignored for pickup, and when it
    /// is a player the model stays hidden.
    /// </summary>
    public void Init(ObjBehavior self)
    {
        mConfigs = ConfigManager.instance.configs;

        if (mBodyCollider == null)
        {
            mBodyCollider = new DCircleCollider(Vector2F.Zero, radius);
        }
        if (mBody == null)
        {
            mBody = new DBody(mBodyCollider, Vector2F.Zero, mass, Fix32.Zero, Fix32.Half, gameObject);
            mBody.SetLayer(LayerType.Fract);
            mBody.AddCollideLayer(new LayerType[1]);
            mBody.AddTriggerLayer(LayerType.Player);
        }
        mBody.Mass = mass;
        mSelf = self;
        ShowModel(true);
        isAttracting = false;
        mBody.AddOnCollideListener(OnCollide);

        //磁铁
        if (mLargeBodyCollider == null)
        {
            mLargeBodyCollider = new DCircleCollider(Vector2F.Zero, largeRadius);
        }
        if (mLargeBody == null)
        {
            mLargeBody = new DBody(mLargeBodyCollider, Vector2F.Zero, mass, Fix32.Zero, Fix32.Half, gameObject);
            mLargeBody.SetLayer(LayerType.FractAttract);
            mLargeBody.AddTriggerLayer(LayerType.Player);
            mLargeBody.Mass = mass;
        }
        mLargeBody.AddOnCollideListener(OnAttraced);
    }

    public void Rebirth(Vector2F pos)
    {
        // Does nothing while the fragment is already live, so a repeated landing or refresh cannot
        // add the bodies twice. id becomes the large body's world ID.
        if (mIsValid)
        {
            return;
        }

        mBodyCollider.SetPosition(pos);
        mBody.Position = pos;
        mBody.Mass = mass;

        mLargeBodyCollider.SetPosition(pos);
        mLargeBody.Position = pos;
        mLargeBody.Mass = mass;

        DWorld.Instance.AddObject(mBody);
        DWorld.Instance.AddObject(mLargeBody);
        id = mLargeBody.GetID();

        transform.position = mBody.Position.ToVector3();
        ShowModel(true);
        mIsValid = true;
        mTime = Fix32.Zero;
    }

    private void Destroy()
    {
        // Guarded by mIsValid, so a second call does nothing. Only one-off drops are returned to
        // the pool; map fragments stay hidden until OnPhysicsPre respawns them.
        if (!mIsValid)
        {
            return;
        }

        DWorld.Instance.RemoveObject(mBody);
        DWorld.Instance.RemoveObject(mLargeBody);

        ShowModel(false);
        mIsValid = false;
        mTime = Fix32.Zero;
        if (mOnce && resHandle != null)
        {
            Singleton<MapManager>.instance.DespawnResource(resHandle);
        }
    }


    public void regPhy()
    {
        DWorld.Instance.AddPhysicsPreListener(OnPhysicsPre);
        DWorld.Instance.AddPhysicsPostListener(OnPhysicsPost);
    }

	public void OnDisable()
	{
        DWorld.Instance.RemovePhysicsPreListener(OnPhysicsPre);
        DWorld.Instance.RemovePhysicsPostListener(OnPhysicsPost);
	}

    public void OnDestroy()
    {
        if (mBody != null)
        {
            DWorld.Instance.RemoveObject(mBody);
            DWorld.Instance.RemoveObject(mLargeBody);
        }
    }

    private void OnPhysicsPre(Fix32 delta)
    {
        // Keeps the attraction body on top of the pickup body by giving it the offset as this
        // step's translation.
        mLargeBody.translate = mBody.Position - mLargeBody.Position;

        // mTime means different things by mode. For drops it counts live time toward
        // fractOnceTime; for map fragments it counts dead time toward fractRefreshTime.
        if (mOnce)
        {//生成的经验

            if (!mIsValid)
            {
                return;
            }
            mTime += delta;
            if (mTime < mConfigs.fract.fractOnceTime)
            {
                return;
            }
            Destroy();
        }
        else
        {//随机刷新的经验
            if (mIsValid)
            {
                return;
            }

            mTime += delta;
            if (mTime < mConfigs.fract.fractRefreshTime)
            {
                return;
            }

            Rebirth(ACSingleton<GameModeMgr>.instance.game.RndSpawnPos());
        }
    }

    private void OnPhysicsPost(Fix32 delta)
    {
        if (isAttracting)
        {
            // Moves toward the attracting object at 10 units per second, for example 0.5 units per
            // 0.05 s step. Within 2.5 units it stops and hides the model.
            Vector2F diff = attractObject.body.Position - body.Position;
            Fix32 distance = diff.Magnitude;
            diff.Normalize();
            mAttractPosition = body.Position + diff * delta * (Fix32)10;
            if (distance < (Fix32)2.5)
            {
                isAttracting = false;
                ShowModel(false);
                if (mOnce && resHandle != null)
                {
                    Singleton<MapManager>.instance.DespawnResource(resHandle);
                }
            }
        }

        if (mOnce)
        {
            return;
        }

        if (!mIsValid)
        {
            return;
        }
        if (mBody.IsFixed())
        {
            return;
        }

        // For a live map fragment, mTime here counts live time, and after 1 s its mass is set to
        // zero.
        mTime += delta;
        if (mTime < Fix32.One)
        {
            return;
        }
        mBody.Mass = Fix32.Zero;
    }

    private void OnAttraced(DBody other)
    {
        if (!mIsValid)
        {
            return;
        }

        // Range pickup happens only if the object's onPickupRangeLarger skill cast returns true.
        // The value is then granted at once while the model flies in.
        ObjBehavior ob = other.component as ObjBehavior;
        if (ob == null || ob == mSelf)
        {
            return;
        }

        if (ob.CastSkillById(Skill.ConditionEnum.onPickupRangeLarger, ob, null))
        {
            OnAttract(ob);
            OnCollide(ob);
            CreatBuffEffect(ob);
        }
    }

    private void OnCollide(DBody other)
    {
        //经验
        if (!mIsValid)
        {
            return;
        }

        ObjBehavior ob = other.component as ObjBehavior;
        if (ob == null || ob == mSelf)
        {
            return;
        }

        // Destroy clears mIsValid, so a second collision in the same step is ignored.
        OnCollide(ob);
        CreatBuffEffect(ob);
        Destroy();
    }

    protected virtual void ShowModel(bool show)
    {
        // The model stays hidden whenever the object passed to Init is a player.
        if (mSelf != null && mSelf.isPlayer)
        {
            show = false;
        }
        Show(show);
    }

    protected abstract void Show(bool show);

    protected abstract void OnCollide(ObjBehavior ob);

    protected abstract void CreatBuffEffect(ObjBehavior obj);

    protected void OnAttract(ObjBehavior ob)
    {
        if (!mIsValid)
        {
            return;
        }
        // Leaves the world without calling Destroy, so the hide and the pool return wait until
        // OnPhysicsPost sees the fragment arrive.
        DWorld.Instance.RemoveObject(mBody);
        DWorld.Instance.RemoveObject(mLargeBody);
        mIsValid = false;
        mTime = Fix32.Zero;
        isAttracting = true;
        attractObject = ob;
    }

    void Update()
    {
        if (isAttracting)
        {
            // The visual eases toward the step target and the body is snapped to it, so the next
            // physics step measures from there.
            transform.position = Vector3.Lerp(mBody.Position.ToVector3(), mAttractPosition.ToVector3(), Time.deltaTime * 10f);
            mBody.Position = mAttractPosition;
        }

        if (!mIsValid)
        {
            return;
        }

        transform.position = mBody.Position.ToVector3();
    }
}
