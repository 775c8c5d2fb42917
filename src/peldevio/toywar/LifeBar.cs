/*
 * Drives a follow-along bar showing a fighter's name, health, rage and crown. Awake publishes the
 * instance through Inst. Init must run before ChangeValue because it sets the follow target,
 * colours the name blue for the local user and red otherwise, and caches the rage threshold.
 * ChangeValue turns life and rage into slider fractions. On a health drop, a second slider eases
 * down to the new value. When a player's rage is full, it turns on the rage effects, and it turns
 * them off when rage drops below full.
 */
using peldevio.toywar;
using UnityEngine;
using DG.Tweening;

namespace peldevio.toywar
{
public class LifeBar : MonoBehaviour
{
    /// <summary>
    /// Assigned in Awake, so with several bars it points at the one that woke last.
    /// </summary>
    public static LifeBar Inst;

    [SerializeField]
    private UILabel playerName;

    [SerializeField]
    private UISlider healthValue;

    [SerializeField]
    private UISlider angryValue;

    [SerializeField]
    private UISlider healthBottom;

    [SerializeField]
    private UISprite crown;

    [SerializeField]
    private GameObject power;

    private ObjBehavior obj;

    private State_gaming gam;

    private Configs mConfigs;

    private bool isShop = false;

    private Texture atkTex;

    private string[] animName = new string[] { "z1", "z2", "z3", "z4", "z5", "z6" };
    private Texture[] attactTex = new Texture[6];

    [SerializeField]
    private GameObject rage;

    /// <summary>
    /// Holds the last health fraction. It starts at 1, so the first drop below full health starts
    /// the trailing animation.
    /// </summary>
    private float healthflag = 1;

    private float useRageValue;

    [SerializeField]
    private ParticleSystem zong;

    private Tween tween;

    // Use this for initialization
    void Awake()
    {
        Inst = this;
    }

    public void Init(ObjBehavior _obj,HeroModel battleHero, State_gaming _gam)
    {
        this.obj = _obj;
        this.gam = _gam;
        this.mConfigs = ConfigManager.instance.configs;
        this.GetComponent <UIFollowTarget>().target = this.obj.transform;
        playerName.text = battleHero._username;

        if (battleHero._UserId != null && battleHero._UserId.Equals(UserModel.instance.id))
        {
            playerName.color = Color.blue;
        }
        else
        {
            playerName.color = Color.red;
        }

        // Divisor for the rage fraction in ChangeValue.
        useRageValue = (float)mConfigs.GetRageThreshold();
    }

    public void ShowSelfBar()
    {
        power.SetActive(true);
    }

    private void GetAttactIcon()
    {

    }

    public void setCurrentName(string name)
    {
        playerName.text = name;
    }

    public void ChangeValue(bool isSelf,State_gaming gam,ObjBehavior obj)
    {
        float temp = healthValue.value;
        // The fraction is life over maximum life: 30 of 120 gives 0.25.
        healthValue.value = (float)obj.life / (float)obj.lifeMax;
        if (healthflag > healthValue.value)
        {
            PlayHealthAnim(temp, healthValue.value);
        }
        healthflag = healthValue.value;

        obj.mMaxHp = obj.lifeMax;
        // Rage 50 against a threshold of 100 gives 0.5; rage above the threshold gives a value
        // over 1.
        angryValue.value = (float)obj.rage / useRageValue;

        obj.angryEffectWeapon(angryValue.value);
        if (angryValue.value >= 1)
        {
            if (obj.isPlayer)
            {
                // While the particle effect is playing, the method returns early so the effect is
                // not restarted on each call.
                if (zong.isPlaying)
                {
                    return;
                }
                else
                {
                    rage.gameObject.SetActive(true);
                    zong.Play();
                    SolvaLio.Singleton<FightMainView>.Instance.PlayEffectChop(true);
                }
            }
        }
        else
        {
            if (obj.isPlayer)
            {
                rage.gameObject.SetActive(false);
                SolvaLio.Singleton<FightMainView>.Instance.PlayEffectChop(false);
            }
        }
    }

    public void PlayHealthAnim(float start,float finish)
    {
        if (tween != null)
        {
            // Kill(true) completes the running tween first, so the bottom slider jumps to its old
            // target before the new animation starts.
            tween.Kill(true);
        }
        // The captured start value moves to finish over 2 seconds, and each step is written to
        // healthBottom, so the bottom bar lags behind the main bar.
        tween = DOTween.To(() => { return start; }, x => start = x, finish, 2).OnUpdate(() =>
        {
            healthBottom.value = start;
        });
    }

    public void ShowCrown(bool show)
    {
        this.crown.gameObject.SetActive(show);
    }
}
}
