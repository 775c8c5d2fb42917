/*
 * Throws a dropped fragment along a fixed-point parabola from a start height to a random point on
 * the ground, then hands it back to physics. Init sets the path, and regPhy hooks the step into
 * the physics loop. OnPhysicsPost advances the path and calls Rebirth on landing. Update eases the
 * Transform toward the computed position and, once the fragment has landed, despawns resHandle.
 */
using UnityEngine;
using FixedMath;

public class FractAnim : MonoBehaviour
{
    private Vector2F mStart;
    private Fix32 mStartHeight;
    private Vector2F mHSpeed;
    private Fix32 mTime;
    private Fix32 mTimeTotal;
    private static readonly Fix32 mHalfG = Fix32.Gravity * Fix32.Half;

    private GameObject mFract;
    private Vector2F mPosition;
    private Fix32 mHeight;
    private Transform mTrans;
    private FractComponent mScript;
    private bool mIsInit;
    private bool mIsOver;
    public ResourceHandle resHandle;

    public void regPhy()
    {
        DWorld.Instance.AddPhysicsPostListener(OnPhysicsPost);
    }

	public void OnDisable()
	{
        DWorld.Instance.RemovePhysicsPostListener(OnPhysicsPost);
	}

    void Awake()
    {
    }

    public void Init(Vector2F start, Fix32 startHeight, Fix32 distMin, Fix32 distMax, FractComponent fract)
    {
        mTime = Fix32.Zero;

        IGameMode gm = ACSingleton<GameModeMgr>.instance.game;

        mStart = start;
        mStartHeight = startHeight;
        Fix32 rad = gm.rn.Range(Fix32.Zero, Fix32.AngleCircle);

        // Fall time comes from h = ½gt², so t = √(h / mHalfG). With mHalfG 5 and start height 5,
        // the flight takes 1 s, and a drawn distance of 3 gives horizontal speed 3, so the
        // fragment lands exactly that far away in the random direction.
        mTimeTotal = Fix32.Sqrt(mStartHeight / mHalfG);
        mHSpeed = new Vector2F(Fix32.Cos(rad), Fix32.Sin(rad)) * (gm.rn.Range(distMin, distMax) / mTimeTotal);

        mPosition = mStart;
        mHeight = mStartHeight;

        mFract = fract.gameObject;
        mTrans = mFract.transform;
        mTrans.position = new Vector3((float)mPosition.x, (float)mHeight, (float)mPosition.y);

        mScript = fract;
        // Marks the fragment as a one-off drop, so it expires instead of respawning.
        mScript.once = true;

        mIsInit = true;
    }

    void OnPhysicsPost(Fix32 delta)
    {
        if (!mIsInit)
        {
            return;
        }
        if (mIsOver)
        {
            return;
        }

        mTime += delta;

        //此处通过抛物线计算比物理引擎更稳定更准确
        if (mTime >= mTimeTotal)
        {
            // Clamping the time makes the last step land exactly at the end of the arc even when
            // delta overshoots.
            mTime = mTimeTotal;
            mIsOver = true;
        }

        Vector2F ht = mHSpeed * mTime;
        Fix32 vt = -mHalfG * mTime * mTime;

        mPosition = mStart + ht;
        mHeight = mStartHeight + vt;

        if (mIsOver)
        {
            mScript.Rebirth(mPosition);
        }
    }

    void Update()
    {
        if (!mIsInit)
        {
            return;
        }

        //刷新显示
        mTrans.position = Vector3.Lerp(mTrans.position, new Vector3((float)mPosition.x, (float)mHeight, (float)mPosition.y), Time.deltaTime * 10);

        if (mIsOver)
        {
            mIsInit = false;
            mIsOver = false;
			if (resHandle != null)
			{
			    Singleton<MapManager>.instance.DespawnResource(resHandle);
            }
        }
    }
}
