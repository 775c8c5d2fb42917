/*
 * Runs a collectible pickup on the fixed-point physics world. On Start during the gaming state, it
 * places a circle body at a random spawn point and subscribes to the world's pre-physics step. A
 * collision with an object carrying ObjBehavior grants exp, removes the body and despawns the
 * resource. While inactive, the pre-physics callback adds up elapsed time and respawns the pickup
 * once mRebirthTime is reached. mIsValid keeps Rebirth and Destroy from running twice in a row.
 */
using UnityEngine;
using peldevio;
using FixedMath;
using peldevio.toywar;

public class fractscript : MonoBehaviour {
    [HideInInspector]
    public int currIdx;
    public Signal lastgettimechange;
    public string typeName;

    public Fix32 radius;
    public Fix32 exp;

    public void refreshLocation()
    {
        // Range with int arguments uses the integer overload with an exclusive maximum, so x and z
        // are whole numbers from 0 to 99.
        float randombasex = UnityEngine.Random.Range(0,100);
        float randombasez = UnityEngine.Random.Range(0,100);
        Vector3 randomLocation = new Vector3(randombasex,0.2f,randombasez);

        this.transform.position = randomLocation;
    }

    public void setshow(bool show)
    {
        this.gameObject.transform.Find("suipian_mesh").gameObject.SetActive(show);
        this.gameObject.transform.Find("shadow").gameObject.SetActive(show);
    }

    void Start()
    {
        StateBase currState = StateManager.Instance.getCurrentState();
        if (currState.GetType() == typeof(State_gaming))
        {
            Rebirth(ACSingleton<GameModeMgr>.instance.game.RndSpawnPos());

            DWorld.Instance.AddPhysicsPreListener(OnPhysicsPre);
        }
    }

    /// <summary>
    /// Respawn delay measured in the same units as the delta passed to OnPhysicsPre.
    /// </summary>
    private static readonly Fix32 mRebirthTime = (Fix32)50;
    private DCircleCollider mBodyCollider;
    private DBody mBody;
    private bool mIsValid;
    private Fix32 mTime;
    public ResourceHandle resHandle;
    private void Rebirth(Vector2F pos)
    {
        if (mIsValid)
        {
            return;
        }

        mBodyCollider = new DCircleCollider(pos, radius);
        mBody = new DBody(mBodyCollider, pos, Fix32.Zero, Fix32.Zero, Fix32.Zero, gameObject);
        DWorld.Instance.AddObject(mBody);
        mBody.AddOnCollideListener(OnCollide);
        transform.position = mBody.Position.ToVector3();
        setshow(true);

        mIsValid = true;
    }

    /// <summary>
    /// Does not destroy the GameObject. It removes the physics body, despawns the resource and
    /// resets mTime so the respawn count starts from zero.
    /// </summary>
    private void Destroy()
    {
        if (!mIsValid)
        {
            return;
        }
        DWorld.Instance.RemoveObject(mBody);
        Singleton<MapManager>.instance.DespawnResource(resHandle);
        
        mIsValid = false;
        mTime = Fix32.Zero;
    }

    private void OnPhysicsPre(Fix32 delta)
    {
        if (mIsValid)
        {
            return;
        }
        // With a delta of 1 per step, respawn is tried on the 50th step after pickup. If the game
        // is no longer in the gaming state, it is tried again each later step.
        mTime += delta;
        if (mTime < mRebirthTime)
        {
            return;
        }

        StateBase currState = StateManager.Instance.getCurrentState();
        if (currState.GetType() == typeof(State_gaming))
        {
            Rebirth(ACSingleton<GameModeMgr>.instance.game.RndSpawnPos());
        }
    }

    private void OnCollide(DBody other)
    {
        GameObject gameObj = other.gameObject;
        // Bodies without a linked GameObject, or objects without ObjBehavior, are ignored and the
        // pickup stays.
        if (gameObj == null)
        {
            return;
        }
        ObjBehavior obj = gameObj.GetComponent<ObjBehavior>();
        if (obj == null)
        {
            return;
        }
        obj.AddExp(exp);
        Destroy();
    }
}
