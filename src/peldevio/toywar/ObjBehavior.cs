/*
 * Runs one hero in a lockstep battle. It owns the hero's Fix32 physics body and sword, its life,
 * rage, experience, level and skills, and one state object per EState value. The physics world
 * calls OnPhysicsPre and OnPhysicsPost on each tick, and these pass the tick to the current state
 * for spin, rage, sword, timers and skills. Unity's Update eases the visible model toward the
 * simulated body and refreshes the UI. Until Init sets the hero model, Update and OnPhysicsPost
 * return at once, and the body only joins the world when the state leaves Rebirth. Damage arrives
 * through Hurt, which can switch state, spawn pickups and pass on the crown; for the local hero a
 * detector circle tracks nearby grass and heroes so that models can be faded or hidden.
 */
using UnityEngine;
using FixedMath;
using System.Collections.Generic;
using Toolbox;
using System;

using Behavior = BehaviorDesigner.Runtime.BehaviorTree;
using peldevio.Utility;

namespace peldevio.toywar
{
    /// <summary>
    /// A Unity component that is also the body component the physics world calls back into through
    /// IDBodyComponent.Hurt; it overrides SignalObserver's Start and OnDestroy.
    /// </summary>
    public class ObjBehavior : SignalObserver, IDBodyComponent
    {
        /// <summary>
        /// Values double as indices into mStates, so some members share numbers: OnBattleStart and
        /// Invincible are 1, OnBattleEnd and Death are 8, and None and OnWaitStart are aliases of
        /// Rebirth at 0. The list built in Start must keep the same order, and any new member
        /// shifts every later index.
        /// </summary>
        public enum EState
        {
            Rebirth,
            OnBattleStart,
            Invincible = 1,
            Alive,
            Dash,
            WindChop,
            KnockDown,
            Run,
            Dizzy,
            OnBattleEnd,
            Death = 8,
            None = Rebirth,
            OnWaitStart = Rebirth
        }
        /// <summary>
        /// Per-state behaviour. ObjBehavior forwards its frame update, both physics tick hooks,
        /// collisions and triggers to whichever instance mState selects.
        /// </summary>
        public interface IObjState
        {
            EState state
            {
                get;
            }

            void Start();
            void Stop();
            void Update();
            void OnPhysicsPre(Fix32 delta);
            void OnPhysicsPost(Fix32 delta);

            /// <summary>
            /// Turns a move vector and two button flags into what the state sends: battle states
            /// serialize a command to LockStepMain, and Rebirth sends a rebirth request instead.
            /// </summary>
            void SendInput(Vector2F move, bool s0, bool s1);
            /// <summary>
            /// Hurt returns zero at once while this is false, so a state that keeps it false takes
            /// no damage.
            /// </summary>
            bool IsOnBattle();

            void OnCollide(DBody other);
            void OnTriggerEnter(DBody other);
            void OnTriggerOut(DBody other);

            void OnDrawGizmos();
        }

        /// <summary>
        /// Combat flags read by Hurt. An attacker's isCritical multiplies default-type hits by its
        /// mAtkCriticalFactor, and a defender's isDodge cancels them unless the attacker's isHit is
        /// set.
        /// </summary>
        public bool isCritical = false;
        public bool isDodge = false;
        public bool isHit = false;

        /// <summary>
        /// mBlockEffect and mBlockKnockDownEffect hold the looping shield effects, so the same
        /// instance can be stopped, despawned and cleared when the shield breaks or the hero dies.
        /// </summary>
        private ResourceHandle mBlockEffect;
        private ResourceHandle mBlockKnockDownEffect;
        private ResourceHandle mAvoidDeath;
        private ResourceHandle mCriticalEffect;
        private ResourceHandle mDodgeEffect;

        public Fix32 mTimeElapsed;

        /// <summary>
        /// Backing fields for mBlockHarm and mBlockKnockDown; writing them directly skips the
        /// effect handling in the setters.
        /// </summary>
        private bool _blockHarm;
        private bool _blockKnockDown;

        /// <summary>
        /// A one-hit shield that Hurt consumes by setting it false before returning zero damage.
        /// Effects run only on a real change. Turning it on loops skill_blockharm; turning it off
        /// plays a hit sound, stops and despawns that loop, and fires a one-shot skill_breakblock.
        /// </summary>
        public bool mBlockHarm
        {
            get { return _blockHarm; }
            set
            {
                if (_blockHarm != value)
                {
                    if (value)
                    {
                        PlayEffect("skill_blockharm", ref mBlockEffect);
                    }
                    else
                    {
                        AudioMgr.Instance.Play_EFF("BG_Hit07", 1f, transform);
                        StopEffect(ref mBlockEffect);
                        Singleton<MapManager>.instance.DespawnResource(mBlockEffect);
                        mBlockEffect = null;

                        // A fresh null handle makes PlayEffect spawn a new instance that nothing
                        // tracks afterwards.
                        ResourceHandle res = null;
                        PlayEffect("skill_breakblock", ref res);
                    }
                }
                _blockHarm = value;
            }
        }

        /// <summary>
        /// Shield against the dizzy state a dash hit would cause: Hurt clears it instead of
        /// switching to Dizzy. Only an actual change plays or removes the loop.
        /// </summary>
        public bool mBlockKnockDown
        {
            get { return _blockKnockDown; }
            set
            {
                if (_blockKnockDown != value)
                {
                    if (value)
                    {
                        PlayEffect("skill_blockknockdown", ref mBlockKnockDownEffect);
                    }
                    else
                    {
                        AudioMgr.Instance.Play_EFF("BG_Hit08", 1f, transform);
                        StopEffect(ref mBlockKnockDownEffect);
                        Singleton<MapManager>.instance.DespawnResource(mBlockKnockDownEffect);
                        mBlockKnockDownEffect = null;
                    }
                }
                _blockKnockDown = value;
            }
        }

        private Transform mplane;
        private ParticleSystem bloodefx_sanjiao;
        private ParticleSystem bloodefx_sifang;
        private ParticleSystem bloodefx_wujiaoxing;
        private ParticleSystem bloodefx_zong;
        /// <summary>
        /// Unit config row for this hero, looked up by confId in createModel. Most stat formulas in
        /// Configs take it together with the level and rage.
        /// </summary>
        public Com.Game.Data.SysUnitsMainVo mConfig;
        /// <summary>
        /// Carried skills. Every physics tick calls OnPhyPost on each entry, and the attack and
        /// spin bonus sums read their effects. PickUpSkill drops the oldest entry when a new type
        /// arrives at eight.
        /// </summary>
        public List<Skill> mSkills = new List<Skill>();
        public bool isRunning = false;
        /// <summary>
        /// Movement multiplier used in doTransform: 1 normally, and 5 while the Run state has
        /// isRunning set.
        /// </summary>
        public int speedUpBuff;

        private AudioSource m_MovementAudio;
        private AudioClip m_EngineIdling;
        private AudioClip m_EngineDriving;
        private AudioSource m_ShootingAudio;
        private AudioClip m_ChargingClip;
        private AudioClip m_FireClip;
        private GameObject avatar;
        private Transform firePos;
        private GameObject lifeBar;
        private LifeBar objLifeBar;
        private UILabel healthNum;
        private UILabel playername;
        private Camera mainCamera;
        [HideInInspector]
        private Animator animator;
        [HideInInspector]
        public GameObject arrow;
        private UILabel disLabel;
        /// <summary>
        /// Component on the arrow object. Its label shows the distance, and its sprite is set for
        /// the crown holder.
        /// </summary>
        private arrowsrc arrowParent;
        public State_gaming gam;
        /// <summary>
        /// Screen-space angle of the hero from the screen center, measured from straight up and
        /// positive to the right; DirArrow uses it to place the off-screen arrow.
        /// </summary>
        private float angle;
        private float mlife;
        /// <summary>
        /// Level last seen by LevelUpEffect, so the effect plays when mLevel has risen since the
        /// previous frame.
        /// </summary>
        private float mlevel;
        /// <summary>
        /// Last value passed to angryEffectWeapon; the weapon effects only switch when the value
        /// changes.
        /// </summary>
        private float mangry;
        private ResourceHandle windChop;
        private Transform dash;
        private ParticleSystem dashrongjie;
        private ParticleSystem dash_zong;
        /// <summary>
        /// Invincible effect handle, copied from ObjStateInvincible so that _setAlpha can hide or
        /// show it together with the model.
        /// </summary>
        private ResourceHandle invincebleEff;
        private Transform levelup;
        /// <summary>
        /// Trail effects from the move prefab made in createModel: moveEffect1 plays while moving
        /// outside grass and moveEffect2 while moving in grass.
        /// </summary>
        [HideInInspector]
        public ParticleSystem moveEffect1;
        public ParticleSystem moveEffect2;
        private GameObject skillTipArrow;
        private GameObject invincible;
        private ParticleSystem invincible_zong;
        private Material skillColor1;
        private Material skillColor2;
        private bool isDash;
        private GameObject weapon;
        private GameObject wing;
        [HideInInspector]
        public bool isPlayer;
        private int uid;
        private personCtrl personctrl;
        /// <summary>
        /// Hero data set by Init; Update and OnPhysicsPost return at once while it is null.
        /// </summary>
        public HeroModel _obj;
        [HideInInspector]
        public List<ObjBehavior> mHeroObjects;
        /// <summary>
        /// Renderers and rage effects of the spawned weapon; _setAlpha and angryEffectWeapon need
        /// it, so createWeapon must have run first.
        /// </summary>
        private weaponeff weaponEff;
        /// <summary>
        /// Head bone, found once in DirArrow and then reused to carry the crown model.
        /// </summary>
        private Transform headpos;
        private Coroutine cor_dir;
        private Coroutine cor_death;
        /// <summary>
        /// Cooldown in seconds for canplayExpEff. A value below zero means ready, and Update counts
        /// it down.
        /// </summary>
        private float expefftime = -1f;

        /// <summary>
        /// The first call returns true and arms a one-second cooldown. Later calls return false
        /// until Update has counted the cooldown below zero.
        /// </summary>
        public bool canplayExpEff()
        {
            if (expefftime < 0)
            {
                expefftime = 1f;
                return true;
            }
            return false;
        }
        [ContextMenu("Show Sword Gizmos")]
        void ShowOrHideSwrodGizmos()
        {
            // The flag is static, so toggling it from one hero's context menu affects every
            // ObjBehavior.
            ObjBehavior.isShowSwordGizmos = !ObjBehavior.isShowSwordGizmos;
        }

        /// <summary>
        /// Returns whether any carried skill had the id. Matching entries are removed without
        /// calling Drop, unlike the replacement in PickUpSkill and the drops on death.
        /// </summary>
        public bool RemoveSkillById(string id)
        {
            bool ret = false;
            for (int i = mSkills.Count - 1; i >= 0; i--)
            {
                if (mSkills[i].mID.Equals(id))
                {
                    ret = true;
                    mSkills.Remove(mSkills[i]);
                }
            }
            return ret;
        }

        /// <summary>
        /// Casts only when the skill's own condition type matches, because the &amp;&amp; keeps
        /// Cast from running otherwise. Returns whether the cast happened.
        /// </summary>
        public bool CastSkillByCondition(Skill skill, Skill.ConditionEnum typeid, ObjBehavior caster, ObjBehavior target)
        {
            return skill.GetCondition().CondiTionType == typeid && skill.Cast(typeid, caster, target);
        }

        /// <summary>
        /// Offers the condition to every carried skill, not to one chosen by id, and each
        /// Skill.Cast decides whether it applies. The loop does not stop at the first success; the
        /// result is true if any skill cast.
        /// </summary>
        public bool CastSkillById(Skill.ConditionEnum typeId, ObjBehavior caster, ObjBehavior target)
        {
            bool ret = false;
            for (int i = 0; i < mSkills.Count; i++)
            {
                if (mSkills[i].Cast(typeId, caster, target))
                {
                    ret = true;
                }
            }
            return ret;
        }

        /// <summary>
        /// Stops the effect but keeps the handle and its instance. Callers that want it gone also
        /// despawn it and null the reference.
        /// </summary>
        public void StopEffect(ref ResourceHandle resH)
        {
            if (resH != null)
            {
                resH.efPlayer.Stop();
            }
        }

        /// <summary>
        /// With a null handle, spawns the named effect on this transform and stores it in the
        /// handle; otherwise replays the existing instance. Passing a local null handle therefore
        /// makes a one-shot effect.
        /// </summary>
        public void PlayEffect(string name, ref ResourceHandle resH)
        {
            // A fully hidden hero (visibility code 3) skips effects, except the block-harm shield,
            // which is still spawned into its handle.
            if (!isVisible() && !name.Equals("skill_blockharm"))
            {
                return;
            }
            if (resH == null)
            {
                resH = (ResourceHandle)EffectPlayer.playEff(name, Vector3.zero, Quaternion.identity, transform);
            }
            else
            {
                resH.efPlayer.Play();
            }
        }

        public Fix32 Scale
        {
            get { return mScale; }
        }

        public Fix32 exp
        {
            get { return mExp; }
        }

        /// <summary>
        /// Current state object, indexed by the numeric value of mState; null until Start builds
        /// the list.
        /// </summary>
        public IObjState state
        {
            get { return null != mStates ? mStates[(int)mState] : null; }
        }

        public int UID
        {
            get { return uid; }
            set { uid = value; }
        }

        public DBody body
        {
            get { return mBody; }
        }

        public int level
        {
            get { return mLevel; }
        }

        /// <summary>
        /// Writes are clamped to 0..max_rage and then offered to every skill as onRageChange, so
        /// regeneration and the dash and wind-chop costs all fire that condition. Example: with
        /// max_rage 100, writing 130 stores 100 and writing -20 stores 0.
        /// </summary>
        public Fix32 rage
        {
            set
            {
                mRage = Fix32.Min(value, mConfig.max_rage);
                mRage = Fix32.Max(mRage, Fix32.Zero);
                CastSkillById(Skill.ConditionEnum.onRageChange, this, null);
            }
            get { return mRage; }
        }

        public Fix32 life
        {
            set
            {
                // Only the upper bound is applied; a negative value is stored as it is. Hurt and
                // AddLife write mLife directly, so they fire neither onHPChange nor this
                // RefreshUI.
                mLife = Fix32.Min(value, lifeMax);
                CastSkillById(Skill.ConditionEnum.onHPChange, this, null);
                RefreshUI();
            }
            get { return mLife; }
        }

        /// <summary>
        /// Recomputed on each read from the level table and the mode's ratioLifeMax.
        /// </summary>
        public Fix32 lifeMax
        {
            get { return GetLifeMax(level); }
        }

        public Fix32 harmAll
        {
            get { return mHarmAll; }
            set { mHarmAll = value; }
        }

        public Fix32 hurtAll
        {
            get { return mHurtAll; }
        }

        public int killAll
        {
            set { mKillAll = value; }
            get { return mKillAll; }
        }

        /// <summary>
        /// Facing used by the sword. mAngleModel is the heading set at rebirth or at the start of a
        /// dash, and mAngleAnimator is the spin added on each tick since then.
        /// </summary>
        public Fix32 rotAngle
        {
            get
            {
                return mAngleModel + mAngleAnimator;
            }
        }

        public IGameMode game
        {
            get { return mGame; }
        }

        public bool enableInput
        {
            set { mEnableInput = value; }
            get { return mEnableInput; }
        }

        public HeroModel battleObj
        {
            get { return _obj; }
        }

        public SwordComponent sword
        {
            get { return mSword; }
        }

        public int credit
        {
            // Score from total experience truncated to an integer, kills and crown grabs. Example:
            // 150.7 experience with expCredit 2, three kills with killCredit 10 and one crown with
            // crownCredit 50 give 300 + 30 + 50 = 380.
            get { return (int)GetAllExp() * mConfigs.battle.expCredit + killAll * mConfigs.battle.killCredit + mGrabCrownCount * mConfigs.battle.crownCredit; }
        }

        /// <summary>
        /// Tuning values set on the component for the body, collider and sword. createModel
        /// overwrites speed and the sword size from config, and drag also feeds mCoefTransform.
        /// </summary>
        public Fix32 speed;
        public Fix32 mass;
        public Fix32 radius;
        public Fix32 swordLength;
        public Fix32 swordWidth;
        public Fix32 drag;
        public Fix32 restitution;

        /// <summary>
        /// Circle collider whose radius Resize scales with level; kept next to mBody so both can be
        /// placed at the spawn point on rebirth.
        /// </summary>
        private DCircleCollider mBodyCollider;
        private DBody mBody;


        /// <summary>
        /// mAngleModel is the base heading in degrees, mAngleAnimator is the simulated spin added
        /// each tick, and mAnglePL is the last angle shown on screen, which smoothing starts from.
        /// </summary>
        private Fix32 mAngleModel;
        private Fix32 mAngleAnimator;
        private float mAnglePL;

        /// <summary>
        /// Turns a per-tick displacement into the force AddForce needs under this drag; set once in
        /// Start from drag and the squared frame delta.
        /// </summary>
        private Fix32 mCoefTransform;
        private Fix32 mFrameDeltaSquare;

        private SwordComponent mSword;

        /// <summary>
        /// One instance per state, indexed by EState value and built in Start in enum order.
        /// </summary>
        private List<IObjState> mStates;
        /// <summary>
        /// Starts at 0 (Rebirth) without that state's Start having run. ChangeState is where Stop
        /// and Start are paired.
        /// </summary>
        public EState mState;

        /// <summary>
        /// Last nonzero move direction, normalized. DashWithDir dashes along it, and DirArrow
        /// points the player's arrow with it.
        /// </summary>
        public Vector2F mCurrentDirection = Vector2F.Zero;
        /// <summary>
        /// Normalized direction set by Dash and read by ObjStateDash for heading and push.
        /// </summary>
        private Vector2F mDashDir;

        /// <summary>
        /// While set, Hurt returns zero. Dash, WindChop and Invincible turn it on; Alive, Dizzy and
        /// Run turn it off.
        /// </summary>
        private bool mIsInvincible;

        /// <summary>
        /// Gates doTransform, CanDash and CanWindChop. States that stun the hero or move it on
        /// their own clear it.
        /// </summary>
        private bool mCanOperate;

        /// <summary>
        /// Experience toward the next level only; GetAllExp adds the thresholds of completed
        /// levels.
        /// </summary>
        private Fix32 mExp;

        [SerializeField]
        private Fix32 mLife;

        [SerializeField]
        private Fix32 mRage;

        [SerializeField]
        private int mLevel;

        [SerializeField]
        public Fix32 mMaxHp;
        /// <summary>
        /// Current attack value, rewritten on every battle-state pre-physics tick from level and
        /// rage.
        /// </summary>
        [SerializeField]
        public Fix32 mHarm;

        private ObjInput mInput;

        /// <summary>
        /// Current size factor and the radius it yields; Resize keeps the collider, sword and
        /// transform in step with them.
        /// </summary>
        private Fix32 mScale;
        private Fix32 mScaledRadius;

        /// <summary>
        /// Set when the level or dash state changes size; the next battle pre-physics tick consumes
        /// it in Resize.
        /// </summary>
        private bool mNeedResize;

        /// <summary>
        /// Animator request queued by PlayAnimator and applied in Update, plus the clip length that
        /// UpdateRot maps one full turn onto.
        /// </summary>
        private int mAnimatorState;
        private bool mAnimatorPlay;
        private float mAnimatorLength;

        /// <summary>
        /// Cleared on death in Hurt; the Rebirth state sends its rebirth command only while it is
        /// set.
        /// </summary>
        private bool mEnableInput;

        public IGameMode mGame;

        private Configs mConfigs;

        private Fix32 mHarmAll;

        private Fix32 mHurtAll;

        private int mKillAll;

        BehaviorTreeDecorator mBTD;

        /// <summary>
        /// Terms for the displayed spin angle: CalcAngle returns mAngleA times the elapsed time
        /// plus mAngleB, with the elapsed time measured from mAngleT and capped at drTime.
        /// mAngleSpeedPL is the last measured on-screen angular speed.
        /// </summary>
        private float mAngleA;
        private float mAngleB;
        private float mAngleT;
        private float mAngleTL; // last loop time [angle]
        private float mAngleSpeedPL;

        /// <summary>
        /// The same terms for the displayed position, as vectors.
        /// </summary>
        private Vector3 mPosA;
        private Vector3 mPosB;
        private float mPosT;
        private float mPosTL; // last loop time [position]
        private Vector3 mPosPL;
        private Vector3 mPosSpeedPL;

        private int mGrabCrownCount;

        /// <summary>
        /// Attack multiplier and flat bonus. GetDamgeWithSkill rebuilds both from the skills on
        /// each call, and a death resets the multiplier.
        /// </summary>
        public Fix32 mAtkBonusRel = Fix32.One;

        /// <summary>
        /// Spin multiplier, rebuilt from the skills by GetRotSpeed on each battle tick.
        /// </summary>
        public Fix32 mSpinBonusRel = Fix32.One;

        public Fix32 mAtkBonusAbs = Fix32.Zero;

        /// <summary>
        /// Multiplier applied to this hero's default-type hits when isCritical is set and the
        /// target's isCriticalValid allows it.
        /// </summary>
        public Fix32 mAtkCriticalFactor = Fix32.One;

        public bool isCriticalValid = true;

        /// <summary>
        /// Seconds of consecutive ticks in which the body did not move; OnPhysicsPre resets it on
        /// any movement.
        /// </summary>
        public Fix32 mNotOperateTime = Fix32.Zero;

        /// <summary>
        /// Dash modifiers, reset to one at each dash start before onDash skills run. mDashConsume
        /// scales the rage cost and mDashHarm the collision damage.
        /// </summary>
        public Fix32 mDashConsume = Fix32.One;

        public Fix32 mDashHarm = Fix32.One;

        public static readonly int UP = 1;

        public static readonly int DOWN = -1;

        public static readonly int LEFT = 2;

        public static readonly int RIGHT = -2;

        public static bool isShowSwordGizmos = true;

        public Dictionary<string, ResourceHandle> mEffectList = new Dictionary<string, ResourceHandle>();

        private GameObject yingzi;

        private float myhp;

        private int allDamageValue;

        private bool destroyed;

        private float width;
        //屏幕宽度的一半  
        private float height;
        //屏幕高度的一半 

        private float mytime;

        public heroctrl _heroctrl;


        /// <summary>
        /// 1 while at least one grass trigger overlaps the body, otherwise 0; set in
        /// updateGrassState.
        /// </summary>
        private int grasstate;

        private int visbaleState;

        /// <summary>
        /// targetVis is a forced visibility code requested through setVisible (0 for none). currVis
        /// is the code last applied: 1 opaque, 2 half transparent, 3 hidden.
        /// </summary>
        private int targetVis;
        private int currVis;


        /// <summary>
        /// Shaders shared by every hero and loaded once by initvisualstuff; the grass alpha shader
        /// is the same object as the hero alpha shader.
        /// </summary>
        private static Shader heroalphaShader;
        private static Shader origalheroShader;
        private static Shader origalwepShader;
        private static Shader weaponalphaShader;
        private static Shader grasalphaShader;
        private static Shader grasorgShader;

        /// <summary>
        /// Hash codes of the grass bodies overlapping this body, one entry per enter.
        /// updateGrassState only reads whether it is empty.
        /// </summary>
        private List<int> grassStateLst = new List<int>();

        /// <summary>
        /// Remaining forced-visibility time in seconds. Values below -10 mean no expiry, and
        /// setVisible with a negative time stores -20.
        /// </summary>
        private Fix32 visibleTime = Fix32.One;

        /// <summary>
        /// Pixel margin between the screen edge and the off-screen arrow.
        /// </summary>
        private float disValue = 40;

        /// <summary>
        /// Grass boxes inside the local player's detector circle, maintained by onOtherEnter and
        /// onOtherExit.
        /// </summary>
        public List<GrassBoxComponent> nearGrassBox = new List<GrassBoxComponent>();

        /// <summary>
        /// num of the grass box entered last; updateGrassVis fades only that box and restores the
        /// others.
        /// </summary>
        public int currGrassIdx = -1;

        /// <summary>
        /// Other heroes inside the local player's detector circle. notInNear checks it to decide
        /// whether a hero in grass is hidden.
        /// </summary>
        public List<ObjBehavior> nearstinGrassPlayer;

        /// <summary>
        /// Trigger circle of radius grass_sight that follows the local player; created lazily in
        /// updateVisibleLogicPost and dropped on death.
        /// </summary>
        private DBody playerDectetorBody;

        private DCircleCollider dbColl;

        /// <summary>
        /// Builds the simulation side: the body sits on the Player layer, collides with blocks and
        /// players, and triggers on swords, pickups and grass. It also registers the tick listeners
        /// and creates the input and the state list. The body is not added to the world here;
        /// ObjStateRebirth.Stop does that.
        /// </summary>
        public override void Start()
        {
            base.Start();
            InstArrow();
            mConfigs = ConfigManager.instance.configs;
            mCurrentDirection = Vector2F.Zero;
            speedUpBuff = 1;
            mFrameDeltaSquare = Fix32.Square(LockStepMain.FRAME_DELTA);
            // With drag d and frame delta t the coefficient is (1 - d) / (t² d). For d = 0.5 and t
            // = 0.05 that is 0.5 / 0.00125 = 400, so a displacement of 0.01 becomes a force of 4.
            mCoefTransform = (Fix32.One - drag) / (mFrameDeltaSquare * drag);
            mBodyCollider = new DCircleCollider(Vector2F.Zero, radius);
            mBody = new DBody(mBodyCollider, Vector2F.Zero, mass, restitution, drag, gameObject);
            mBody.SetLayer(LayerType.Player);
            mBody.AddCollideLayer(LayerType.Block, LayerType.Player);
            mBody.AddTriggerLayer(LayerType.Sword, LayerType.Fract);
            mBody.AddTriggerLayer(LayerType.Sword, LayerType.FractAttract);
            mBody.AddTriggerLayer(LayerType.GrassBox);
            mBody.component = this;
            mBody.AddOnCollideListener(OnCollide);
            mBody.AddOnTriggerListener(OnMyTriggerEnter, OnMyTriggerOut);
            mScale = Fix32.One;
            mScaledRadius = radius;
            // Registered here and removed in OnDestroy; each tick calls OnPhysicsPre and
            // OnPhysicsPost whatever the current state is.
            DWorld.Instance.AddPhysicsPreListener(OnPhysicsPre);
            DWorld.Instance.AddPhysicsPostListener(OnPhysicsPost);
            mInput = new ObjInput(this);
            LockStepMain.instance.debugregistInput(this);
            // The order must match the EState values. ObjStateDeath sits at index 8, which both
            // OnBattleEnd and Death name.
            mStates = new List<IObjState>
            {
                new ObjStateRebirth(this),
                new ObjStateInvincible(this),
                new ObjStateAlive(this),
                new ObjStateDash(this),
                new ObjStateWindChop(this),
                new ObjStateKnockDown(this),
                new ObjStateRun(this),
                new ObjStateDizzy(this),
                new ObjStateDeath(this)
            };
            mEnableInput = true;
            // The explicit cast needs the current StateManager state to be a State_gaming, or it
            // throws.
            gam = (State_gaming)StateManager.Instance.getCurrentState();
        }

        /// <summary>
        /// Per-frame presentation only; the simulation runs in the tick listeners. Animator
        /// requests made during ticks are applied at the end, so the last request of the frame
        /// wins.
        /// </summary>
        public void Update()
        {
            if (_obj == null) return;
            RefreshUI();
            DirArrow();
            LevelUpEffect();
            updateGrassVis();
            // In battle-royale mode the local player's oshamiwu is resized on every frame to half
            // the scene extent on x and z.
            if (!MainCSharp.instance.noDuwu && isPlayer && mGame.GetType() == typeof(GameModeBR))
            {
                GameModeBR bgame = (GameModeBR)mGame;
                particleupdatepos oshamiwu = bgame.dataoshamiwu;
                Vector3 maxPos = bgame.sceneMax.ToVector3();
                Vector3 minPos = bgame.sceneMin.ToVector3();
                Vector3 cpos = (maxPos + minPos) * 0.5f;
                oshamiwu.setShrink(maxPos.x - cpos.x, maxPos.z - cpos.z);
            }
            if (expefftime > 0f)
            {
                expefftime -= Time.deltaTime;
            }
            // With dontUseLockstepSvr set, holding Space adds 50 rage and 10 life on every frame.
            if (MainCSharp.instance.dontUseLockstepSvr && Input.GetKey(KeyCode.Space))
            {
                rage += (Fix32)50;
                AddLife((Fix32)10);
            }
            state.Update();
            // PlayAnimator only queues the request; the play happens here, once per frame.
            if (mAnimatorPlay)
            {
                animator.Play(mAnimatorState);
                mAnimatorPlay = false;
            }
        }

        /// <summary>
        /// Loads each shared shader only while it is still null, so later heroes reuse the first
        /// load.
        /// </summary>
        public void initvisualstuff()
        {
            if (heroalphaShader == null)
            {
                heroalphaShader = Resources.Load("Shaders_custom/toonshader2_alpha", typeof(Shader)) as Shader;

            }
            if (origalheroShader == null)
            {
                origalheroShader = Resources.Load("Shaders_custom/toonshader2", typeof(Shader)) as Shader;

            }
            if (weaponalphaShader == null)
            {
                weaponalphaShader = heroalphaShader;
            }
            if (origalwepShader == null)
            {
                origalwepShader = origalheroShader;
            }
            // Assigned unconditionally, so it always follows heroalphaShader.
            grasalphaShader = heroalphaShader;

            if (grasorgShader == null)
            {
                grasorgShader = Resources.Load("Shaders_custom/toonsshaderOline", typeof(Shader)) as Shader;

            }
        }

        /// <summary>
        /// Runs each frame for the local player while in grass. With a known current box, every
        /// other nearby box gets its original shader back and only the current one fades to 0.5;
        /// with currGrassIdx below zero, all nearby boxes fade. Shader and _Alpha go through
        /// sharedMaterial, so they change every renderer that uses that material.
        /// </summary>
        public void updateGrassVis()
        {
            if (!isPlayer) return;
            if (!isInGrass()) return;
            GrassBoxComponent gbx = null;
            for (int i = 0; i < nearGrassBox.Count; i++)
            {
                gbx = nearGrassBox[i];
                if (currGrassIdx >=0)
                {
                    if (gbx.num != currGrassIdx)
                    {
                        if (gbx.render.sharedMaterial.shader != grasorgShader)
                        {
                            gbx.render.sharedMaterial.shader = grasorgShader;
                        }
                        continue;
                    }
                }
                if (gbx.render.sharedMaterial.shader != grasalphaShader)
                {
                    gbx.render.sharedMaterial.shader = grasalphaShader;
                }
                gbx.render.sharedMaterial.SetFloat("_Alpha", 0.5f);
            }
        }

        /// <summary>
        /// Restores the original shader on all nearby grass boxes without clearing the list.
        /// Without force it acts only for the local player outside grass; processGrassOnDeath
        /// passes true right after removing the detector.
        /// </summary>
        public void recoverGrass(bool force = false)
        {
            if (!force)
            {
                if (!isPlayer) return;
                if (isInGrass()) return;
            }
            GrassBoxComponent gbx = null;
            for (int i = 0; i < nearGrassBox.Count; i++)
            {
                gbx = nearGrassBox[i];
                if (gbx.render.sharedMaterial.shader != grasorgShader)
                {
                    gbx.render.sharedMaterial.shader = grasorgShader;
                }
            }
        }

        /// <summary>
        /// Trigger-enter callback of the detector circle, which sees the Player and GrassBox
        /// layers. Grass boxes without a renderer or material are ignored. Any other body is taken
        /// as a hero and recorded unless it is the local player, and duplicates are skipped.
        /// </summary>
        private void onOtherEnter(DBody other)
        {
            if (!isPlayer) return;
            if (other.layer == (int)LayerType.GrassBox)
            {
                GrassBoxComponent gbx = (GrassBoxComponent)other.component;
                if (gbx != null)
                {
                    if (gbx.render == null || gbx.render.sharedMaterial == null)
                    {
                        return;
                    }
                    if (!nearGrassBox.Contains(gbx))
                    {
                        nearGrassBox.Add(gbx);
                    }
                }
            }
            else
            {
                ObjBehavior obj = (ObjBehavior)other.component;
                if (obj != null && obj.isPlayer)
                    return;
                // Created when the first hero enters, so it stays null until then.
                if (nearstinGrassPlayer == null) nearstinGrassPlayer = new List<ObjBehavior>();
                if (!nearstinGrassPlayer.Contains((ObjBehavior)other.component))
                {
                    nearstinGrassPlayer.Add((ObjBehavior)other.component);
                }
            }
        }

        /// <summary>
        /// Mirror of onOtherEnter: a grass box leaving the circle gets its original shader back and
        /// leaves the list, and a hero leaving is removed from nearstinGrassPlayer.
        /// </summary>
        private void onOtherExit(DBody other)
        {
            if (!isPlayer) return;
            if (other.layer == (int)LayerType.GrassBox)
            {
                GrassBoxComponent gbx = (GrassBoxComponent)other.component;
                if (gbx != null)
                {
                    if (gbx.render == null || gbx.render.sharedMaterial == null)
                    {
                        return;
                    }
                    if (gbx.render.sharedMaterial.shader != grasorgShader)
                    {
                        gbx.render.sharedMaterial.shader = grasorgShader;
                    }
                    if (nearGrassBox.Contains(gbx))
                        nearGrassBox.Remove(gbx);
                }
            }
            else
            {
                ObjBehavior obj = (ObjBehavior)other.component;
                if (obj != null && obj.isPlayer)
                    return;
                if (nearstinGrassPlayer.Contains((ObjBehavior)other.component))
                {
                    nearstinGrassPlayer.Remove((ObjBehavior)other.component);
                }
            }
        }

        public bool isInGrass()
        {
            return grasstate == 1;
        }

        /// <summary>
        /// False only when the hero is fully hidden (code 3); PlayEffect uses it to skip effects.
        /// </summary>
        public bool isVisible()
        {
            return currVis != 3;
        }

        /// <summary>
        /// Applies a visibility level. Near 0 it disables the model and weapon renderers and hides
        /// the effects, life bar, yingzi and shield effects. Near 1 it shows everything with the
        /// original shaders. Anything between shows everything with alpha shaders and sets _Alpha.
        /// The hero renderer holds its own material copy from createModel, so its changes stay on
        /// this hero. Returns early before createModel has set _heroctrl.
        /// </summary>
        private void _setAlpha(float vis)
        {
            if (_heroctrl == null) return;
            Renderer render = _heroctrl.mrenderer;
            Renderer wepRender = weaponEff.mRender;
            Renderer[] effRender = weaponEff.effRender;


            if (Mathf.Abs(vis) < 0.01f)
            {
                render.enabled = false;
                wepRender.enabled = false;

                for (int i = 0; i < effRender.Length; i++)
                {
                    effRender[i].gameObject.SetActive(false);
                }
                lifeBar.SetActive(false);
                yingzi.SetActive(false);
                if (invincebleEff != null) invincebleEff.Raw.gameObject.SetActive(false);
                if (mBlockEffect != null) mBlockEffect.Raw.gameObject.SetActive(false);

            }
            else if (Mathf.Abs(vis) > 0.99f)
            {
                render.enabled = true;
                wepRender.enabled = true;
                for (int i = 0; i < effRender.Length; i++)
                {
                    effRender[i].gameObject.SetActive(true);
                }
                lifeBar.SetActive(true);
                yingzi.SetActive(true);
                if (invincebleEff != null) invincebleEff.Raw.gameObject.SetActive(true);
                if (mBlockEffect != null) mBlockEffect.Raw.gameObject.SetActive(true);
                if (render.sharedMaterial.shader != origalheroShader)
                {
                    render.sharedMaterial.shader = origalheroShader;
                }
                if (wepRender.sharedMaterial.shader != origalwepShader)
                {
                    wepRender.sharedMaterial.shader = origalwepShader;
                }
            }
            else
            {
                render.enabled = true;
                wepRender.enabled = true;
                for (int i = 0; i < effRender.Length; i++)
                {
                    effRender[i].gameObject.SetActive(true);
                }
                lifeBar.SetActive(true);
                yingzi.SetActive(true);
                if (invincebleEff != null) invincebleEff.Raw.gameObject.SetActive(true);
                if (mBlockEffect != null) mBlockEffect.Raw.gameObject.SetActive(true);

                if (render.sharedMaterial.shader != heroalphaShader)
                {
                    render.sharedMaterial.shader = heroalphaShader;
                }
                if (wepRender.sharedMaterial.shader != weaponalphaShader)
                {
                    wepRender.sharedMaterial.shader = weaponalphaShader;
                }

                render.sharedMaterial.SetFloat("_Alpha", vis);
                wepRender.sharedMaterial.SetFloat("_Alpha", vis);
                for (int i = 0; i < effRender.Length; i++)
                {

                    effRender[i].enabled = true;
                }
            }

        }

        /// <summary>
        /// Requests a forced visibility code for a number of seconds, which updateVisibleLogicPost
        /// applies and counts down. A negative time stores -20, which that method treats as no
        /// expiry. Example: HurtedEffect calls setVisible(2, 3) for three seconds of half
        /// transparency.
        /// </summary>
        public void setVisible(int vis, int time)
        {
            targetVis = vis;
            if (time < 0)
            {
                visibleTime = new Fix32(-20);
            }
            else
            {
                visibleTime = new Fix32(time);
            }
        }

        /// <summary>
        /// True unless this hero is in the local player's nearby list; also true when there is no
        /// game or no player.
        /// </summary>
        public bool notInNear()
        {
            if (mGame == null || mGame.player == null) return true;
            ObjBehavior player = mGame.player;
            if (player.nearstinGrassPlayer != null && player.nearstinGrassPlayer.Contains(this))
            {
                return false;
            }
            return true;
        }

        public void debugDrawDetector()
        {
        }
        /// <summary>
        /// Removes the local player's detector from the space and the world and forgets it, so the
        /// next updateVisibleLogicPost for the player builds a new one. Grass shaders are then
        /// restored by force.
        /// </summary>
        public void processGrassOnDeath()
        {
            if (!isPlayer) return;
            DWorld.Instance.RemoveFromSpace(playerDectetorBody);
            DWorld.Instance.RemoveObject(playerDectetorBody);
            playerDectetorBody = null;
            dbColl = null;
            recoverGrass(true);
        }

        public void ProcessGrassOnRebirth()
        {

        }

        /// <summary>
        /// Runs on each tick after the state logic. It keeps the player's detector on the body and
        /// works out the grass-based code: 1 outside grass, 2 in grass, 3 for another hero in grass
        /// that is not near the local player. A forced code overrides it while its timer runs, and
        /// _setAlpha is called only when the code changes.
        /// </summary>
        public void updateVisibleLogicPost()
        {
            // grass_sight is truncated to a whole number for the detector radius.
            int dist = (int)mConfig.grass_sight;

            if (isPlayer)
            {
                if (playerDectetorBody == null)
                {
                    dbColl = new DCircleCollider(Vector2F.Zero, new Fix32(dist));
                    playerDectetorBody = new DBody(dbColl, mBody.Position, Fix32.One, Fix32.Zero, Fix32.Zero);
                    playerDectetorBody.SetLayer(LayerType.PlayerDetect);
                    playerDectetorBody.AddTriggerLayer(LayerType.Player, LayerType.GrassBox);
                    playerDectetorBody.AddOnTriggerListener(onOtherEnter, onOtherExit);
                    playerDectetorBody.isTrigger = true;
                    DWorld.Instance.AddObject(playerDectetorBody);
                }
            }

            // Moving the detector goes through RemoveFromSpace and AddToSpace around the position
            // change.
            if (playerDectetorBody != null)
            {
                DWorld.Instance.RemoveFromSpace(playerDectetorBody);

                dbColl.SetPosition(mBody.Position);
                playerDectetorBody.Position = mBody.Position;
                DWorld.Instance.AddToSpace(playerDectetorBody);
            }

            int lastVis = isInGrass() ? 2 : 1;
            if (!isPlayer && notInNear() && isInGrass())
            {
                lastVis = 3;
            }
            // Any pending forced visibility starts from 0, which matches no code. Once the timer
            // runs out, the grass code applies again unless the permanent branch does.
            int vis = targetVis == 0 ? lastVis : 0;
            Fix32 time = LockStepMain.FRAME_DELTA;
            // Forced mode. A positive timer applies the requested code and loses one frame delta
            // per tick, but leaving grass ends it at once. A timer below -10 keeps it forever, and
            // a timer between -10 and 0 has run out and falls back to the grass code. Example:
            // setVisible(2, 3) with a 0.05 delta forces half transparency for 60 ticks while in
            // grass.
            if (targetVis > 0) // visible skill mode
            {
                if (visibleTime > Fix32.Zero)
                {
                    vis = targetVis;
                    visibleTime -= time;
                    if (!isInGrass())
                    {
                        visibleTime = Fix32.Zero;
                        targetVis = 0;
                    }
                }
                else
                {
                    if (visibleTime < new Fix32(-10))
                    {
                        vis = targetVis;
                    }
                    else
                    {
                        targetVis = 0;
                        vis = lastVis;
                    }

                }
            }

            // A code of 0 is stored but matches none of the branches, so the model keeps its last
            // alpha.
            if (currVis != vis)
            {
                currVis = vis;
                if (currVis == 2)
                {
                    _setAlpha(0.5f);
                }
                else if (currVis == 1)
                {
                    _setAlpha(1f);
                }
                else if (currVis == 3)
                {
                    _setAlpha(0);
                }
            }
        }


        /// <summary>
        /// Sets grasstate from whether any grass trigger still overlaps; on the way out, the local
        /// player restores the grass shaders. With overlapping boxes the hero stays in grass until
        /// the last one is left.
        /// </summary>
        public void updateGrassState()
        {
            if (grassStateLst.Count > 0)
            {
                if (grasstate != 1)
                {
                    grasstate = 1;
                    if (isPlayer) Debug.Log("enter grass ");
                }
            }
            else
            {
                if (grasstate == 1)
                {
                    grasstate = 0;
                    if (isPlayer)
                    {
                        recoverGrass();
                    }
                }
            }
        }

        /// <summary>
        /// Builds the visual hero once, while avatar is null: model, material copy, animator, move
        /// trails, yingzi, config, the config's starting skill, wings, speed and sword. If the
        /// model has no animator, it returns right after parenting and leaves the config, skills
        /// and sword unset.
        /// </summary>
        public void createModel(HeroModel hm, bool recreate = false)
        {
            if (avatar == null)
            {
                // Model index is confId mod 19, with 0 mapped to 19. Example: confId 23 gives
                // Hero4 and confId 38 gives Hero19.
                int bodyindex = hm._confId % 19;
                if (hm._confId == 19 || hm._confId == 0 || bodyindex == 0)
                {
                    bodyindex = 19;
                }
                ResourceHandle res = Singleton<MapManager>.instance.SpawnRes("Hero" + bodyindex, Vector3.zero, Quaternion.identity);
                GameObject go = res.Raw.gameObject;
                _heroctrl = go.GetComponent<heroctrl>();
                // A new material instance is assigned, so the shader and alpha changes in
                // _setAlpha do not reach other heroes that use the prefab's material.
                _heroctrl.mrenderer.material = new Material(_heroctrl.mrenderer.material);
                avatar = go;
                avatar.transform.SetParent(gameObject.transform);

                if (isPlayer)
                {
                    avatar.transform.parent.name = "Player";
                    // In battle-royale mode the local player carries the mode's oshamiwu object 8
                    // units above itself, centered on the scene.
                    if (!MainCSharp.instance.noDuwu && mGame.GetType() == typeof(GameModeBR))
                    {
                        GameModeBR bgame = (GameModeBR)mGame;
                        particleupdatepos oshamiwu = ((GameModeBR)mGame).dataoshamiwu;
                        oshamiwu.folowtr = transform;
                        oshamiwu.transform.parent = transform;
                        oshamiwu.transform.localPosition = new Vector3(0, 8, 0);
                        var p = bgame.sceneMax;
                        Vector3 maxPos = p.ToVector3();
                        Vector3 minPos = bgame.sceneMin.ToVector3();
                        Vector3 cpos = (maxPos + minPos) * 0.5f;
                        oshamiwu.center = new Vector3(cpos.x, 0, cpos.z);
                        oshamiwu.setShrink(maxPos.x - cpos.x, minPos.z - cpos.z);

                    }
                }
                animator = null;
                if (null != avatar)
                {
                    animator = _heroctrl.animator;
                }

                if (null == animator) return;

                // Only queued here; Update plays it.
                PlayAnimator(Data.ID_01);

                animator.speed = 1;

                // Length of the animator's current state, used by UpdateRot to map one full turn
                // onto the clip.
                mAnimatorLength = animator.GetCurrentAnimatorStateInfo(0).length;
                ResourceHandle resef = Singleton<MapManager>.instance.SpawnRes("move", Vector3.zero, Quaternion.identity);
                Transform effg = resef.Raw;
                effg.transform.SetParent(avatar.transform);
                Transform tran = effg.Find("zong1");

                moveEffect1 = tran.GetComponent<ParticleSystem>();

                Transform tran2 = effg.Find("zong2");
                moveEffect2 = (tran2.GetComponent<ParticleSystem>());

                yingzi = Singleton<MapManager>.instance.SpawnRes("yingzi", new Vector3(0, 0.1f, 0), Quaternion.Euler(new Vector3(-90f, 0f, 0))).Raw.gameObject;
                yingzi.transform.parent = avatar.transform;

                mConfig = BaseDataMgr.instance.GetUnitsMainData(battleObj.confId.ToString());


                if (isPlayer)
                {
                    mConfig = BaseDataMgr.instance.GetUnitsMainData(battleObj.confId.ToString());
                }
                // The configured starting skill runs its onCarry cast before it is added; noSkill
                // turns it off.
                if (!mConfig.skill.Equals(string.Empty) && !MainCSharp.instance.noSkill)
                {
                    Skill skill = SkillMgr.getInstance().GetSkillById(mConfig.skill);
                    CastSkillByCondition(skill, Skill.ConditionEnum.onCarry, this, null);
                    mSkills.Add(skill);
                }

                string wingModelName = "wings0" + _obj.wingsId;
                if (_obj.wingsId != 0)
                {
                    createWings(wingModelName);
                }

                speed = mConfig.initial_speed;

                Com.Game.Data.SysWeaponVo wepdata = BaseDataMgr.instance.GetWeaponConfData(mConfig.weapon_id);
                swordLength = wepdata.length;
                swordWidth = wepdata.width;
                // The sword is created here, so Alive, Run and the other states that call mSword
                // need createModel to have finished.
                mSword = new SwordComponent(this, swordLength, Fix32.Zero, swordWidth, mass, ELineCircleIntersectAlgType.QuickWidth, ELineBoxIntersectAlgType.Quick);
                if (isPlayer)
                {
                    GameModeBase bgame = (GameModeBase)mGame;
                    bgame.jiantou.transform.parent = _heroctrl.transform;
                    bgame.jiantou.transform.localRotation = Quaternion.Euler(-90, 1, 1);
                }
            }
        }


        /// <summary>
        /// Returns the index of the first skill of the given type and outputs that skill, or
        /// returns -1 and outputs null.
        /// </summary>
        public int FindSkillByType(int type, out Skill outSkill)
        {
            outSkill = null;
            for (int i = 0; i < mSkills.Count; i++)
            {
                if (mSkills[i].GetSkillType() == type)
                {
                    outSkill = mSkills[i];
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Adds the skill named by a pickup's value, and its onCarry cast runs before placement
        /// even if the skill is then discarded. A skill of a type already carried replaces the old
        /// one in place only if its priority is strictly higher, and the old one is dropped. A new
        /// type is appended, after dropping the oldest entry when eight are carried. Example: with
        /// eight skills, a new type drops mSkills[0] and the count stays at eight.
        /// </summary>
        public void PickUpSkill(FractComponent skillFract)
        {
            if (MainCSharp.instance.noSkill) return;
            if (null == skillFract) return;
            int skillid = (int)skillFract.val;
            Skill skill = SkillMgr.getInstance().GetSkillById(skillid.ToString());
            CastSkillByCondition(skill, Skill.ConditionEnum.onCarry, this, null);
            Skill oldSkill;
            int ret = FindSkillByType(skill.GetSkillType(), out oldSkill);
            if (null != oldSkill)
            {
                if (oldSkill.GetPriority() < skill.GetPriority())
                {
                    mSkills[ret].Drop(this);
                    mSkills.RemoveAt(ret);
                    mSkills.Insert(ret, skill);
                }
            }
            else
            {
                if (mSkills.Count >= 8)
                {
                    mSkills[0].Drop(this);
                    mSkills.RemoveAt(0);
                }
                mSkills.Add(skill);
            }
        }

        /// <summary>
        /// Pushes values to the life bar on every frame and, for the local player, to the HUD: dash
        /// availability, the level shown counting from one, and experience. Needs mGame to be set.
        /// </summary>
        private void RefreshUI()
        {
            bool isMe = false;
            if (null != mGame.player && UID == mGame.player.UID)
            {
                isMe = true;
            }

            if (null != objLifeBar)
            {
                objLifeBar.ChangeValue(isMe, this.gam, this);
            }
            if (null != mGame.player && UID == mGame.player.UID)
            {
                FightMainView.Instance.PlayDash(CanDash());
                FightMainView.Instance.ChangeLevelNum(level + 1);
                FightMainView.Instance.ChangeExpValue(this, (float)mExp);
            }
        }

        /// <summary>
        /// Presentation for a hit that landed. It first reveals a hero in grass at half
        /// transparency for three seconds when either side is the local player. It then picks
        /// sounds and a hit effect by the attacker's rage; an attacker whose rounded rage is zero
        /// gets no sound or effect.
        /// </summary>
        private void HurtedEffect(Fix32 harm, ObjBehavior attacker, EHurtType type)
        {
            if (isInGrass())
            {
                if (attacker.isPlayer || isPlayer)
                {
                    setVisible(2, 3);
                }

            }

            //根据攻击者的愤怒值取得不同效果的表现
            float rageRate = Mathf.Round((float)attacker.rage) / Mathf.Round((float)mConfigs.rage.rageThreshold);//1等于满怒气
            // Both values are rounded before dividing. Example: rage 60 with threshold 100 gives
            // 0.6, level 1; rage 99.4 rounds to 99 and gives 0.99, still level 1; rage 100 gives
            // level 2.
            int id;
            if (rageRate > 0 && rageRate <= 0.99f)
            {
                //1档怒气表现_半怒
                id = 1;

            }
            else if (rageRate > 0.99f)
            {
                //2档怒气表现_满怒
                id = 2;
            }
            else
            {
                return;
            }

            if (attacker.isPlayer)
            {
                if (type == EHurtType.WindChop)
                {
                    AudioMgr.Instance.Play_EFF("BG_Hit02", 1f, transform);
                }
                else
                {
                    AudioMgr.Instance.Play_EFF("BG_Atk", 1f, transform);
                }
            }

            AudioMgr.Instance.Play_EFF("BG_Hit01", 1f, transform);
            //目前只有2个声音文件;
            if ((int)mConfig.gender == (int)Gender.Male)
            {
                AudioMgr.Instance.Play_EFF("BG_Hit03", 1f, transform);
            }
            else
            {
                AudioMgr.Instance.Play_EFF("BG_Hit", 1f, transform);
            }
            ResourceHandle res = null;
            // A lethal hit always uses the second-level effect.
            if ((float)life <= 0)
            {
                res = Singleton<MapManager>.instance.SpawnRes("shouji" + 2, transform.position, Quaternion.identity);
            }
            else
            {
                res = Singleton<MapManager>.instance.SpawnRes("shouji" + id, transform.position, Quaternion.identity);
            }
            GameObject go = res.Raw.gameObject;
            Com.Game.Data.SysUnitsMainVo config = BaseDataMgr.instance.GetUnitsMainData(battleObj.confId.ToString());
            // weapontype 1 enables the dunji child and any other value enables the ruiji child.
            if (config.weapontype == 1)
            {
                ((Transform)go.transform.Find("dunji")).gameObject.SetActive(true);
                ((Transform)go.transform.Find("ruiji")).gameObject.SetActive(false);
            }
            else
            {
                ((Transform)go.transform.Find("dunji")).gameObject.SetActive(false);
                ((Transform)go.transform.Find("ruiji")).gameObject.SetActive(true);
            }

            EffectPlayer eff = go.GetComponent<EffectPlayer>();
            eff.Play();
            // Despawned after the effect's own exitTime.
            Singleton<MapManager>.instance.DespawnResource(res, eff.exitTime);
        }
        /// <summary>
        /// Spawns the life bar once under ViewTree and binds it; the own-bar style is turned on
        /// when this hero belongs to the local user.
        /// </summary>
        public void InstLifeBar(HeroModel hm)
        {

            if (null == lifeBar)
            {
                lifeBar = Singleton<MapManager>.instance.SpawnRes("lifebar", Vector3.zero, Quaternion.identity).Raw.gameObject;
                lifeBar.transform.parent = ViewTree.go.transform;
                objLifeBar = lifeBar.GetComponent<LifeBar>();
                objLifeBar.Init(this, battleObj, gam);
            }

            if (null != _obj._UserId && _obj._UserId.Equals(UserModel.instance.id))
            {
                objLifeBar.ShowSelfBar();
            }
        }

        private ParticleSystem levelup_zong;
        /// <summary>
        /// Needs _heroctrl from createModel, since the weapon goes under its armright. Example:
        /// confId 5 and 24 both give weapon05, and confId 19, 38 or 0 give weapon019.
        /// </summary>
        public void createWeapon(HeroModel hm)
        {
            int weaponindex = hm._confId % 19;
            string weaponname = "weapon0" + weaponindex;
            if (hm._confId == 19 || weaponindex == 0)
            {
                weaponname = "weapon019";
            }
            weapon = Singleton<MapManager>.instance.SpawnRes(weaponname, Vector3.zero, Quaternion.identity).Raw.gameObject;
            weaponEff = weapon.GetComponent<weaponeff>();
            weaponEff.FindRenderer();
            TooLs.AddChild(weapon.transform, _heroctrl.armright);

        }

        public void createWings(string wingModelName)
        {
            wing = Singleton<MapManager>.instance.SpawnRes(wingModelName, Vector3.zero, Quaternion.identity).Raw.gameObject;
            TooLs.AddChild(wing.transform, _heroctrl.wings);
        }


        /// <summary>
        /// Instantiates the named prefab from Resources under Prefabs/AI as a child and wraps its
        /// behavior tree. With no name the wrapper holds null, so enable and disable calls do
        /// nothing.
        /// </summary>
        public void CreateAI(string ai)
        {
            Behavior bt = null;
            if (ai != null)
            {
                GameObject aiObj = GameObject.Instantiate(Resources.Load("Prefabs/AI/" + ai)) as GameObject;
                aiObj.name = ai;
                TooLs.AddChild(aiObj.transform, transform);
                bt = aiObj.GetComponent<Behavior>();
            }
            mBTD = new BehaviorTreeDecorator(bt);
        }

        /// <summary>
        /// Rage-effect level chosen by angryEffectWeapon. It is kept across calls, so a value of
        /// exactly 0.99 reuses the previous level.
        /// </summary>
        private int id;

        /// <summary>
        /// Shows weapon rage effect eff[0] for values between 0 and 0.99 and eff[1] for values
        /// above 0.99, with the other one off; a value of 0 turns both off. Example: 0.5 turns on
        /// eff[0] and turns off eff[1].
        /// </summary>
        public void angryEffectWeapon(float value)
        {
            if (mangry != value)
            {
                if (value < 0.99f && value > 0)
                {
                    id = 1;
                }
                if (value > 0.99f)
                {
                    id = 2;
                }
                for (int i = 1; i < 3; i++)
                {
                    if (i == id)
                    {
                        weaponEff.eff[i - 1].gameObject.SetActive(true);
                    }
                    else
                    {
                        weaponEff.eff[i - 1].gameObject.SetActive(false);
                    }
                }
                mangry = value;
            }
            if (value == 0)
            {
                for (int i = 1; i < 3; i++)
                {
                    weaponEff.eff[i - 1].gameObject.SetActive(false);
                }
            }
        }

        /// <summary>
        /// Releases the tick listeners, both bodies and the sword before the base cleanup.
        /// </summary>
        public override void OnDestroy()
        {
            DWorld.Instance.RemovePhysicsPreListener(OnPhysicsPre);
            DWorld.Instance.RemovePhysicsPostListener(OnPhysicsPost);
            if (mBody != null)
            {
                DWorld.Instance.RemoveObject(mBody);
            }
            if (playerDectetorBody != null)
            {
                DWorld.Instance.RemoveObject(playerDectetorBody);
            }
            if (mSword != null)
            {
                mSword.Destroy();
            }
            base.OnDestroy();
        }

        /// <summary>
        /// Caches half the screen size, then spawns the arrow, hidden, if none exists yet. Screen
        /// sizes are integers, so the halves are truncated: a width of 1081 gives 540.
        /// </summary>
        public void InstArrow()
        {
            width = Screen.width / 2;
            height = Screen.height / 2;
            if (arrow == null)
            {
                arrow = Singleton<MapManager>.instance.SpawnRes("arrow", Vector3.zero, Quaternion.identity).Raw.gameObject;
                arrow.SetActive(false);
            }
            arrowParent = arrow.GetComponent<arrowsrc>();
            if (arrow != null)
            {
                disLabel = arrowParent.lab;
            }
        }

        /// <summary>
        /// Entry point after spawning; isPlayer comes from comparing the hero's user id with the
        /// local user's. The order matters: mGame is set before createModel reads it, createModel
        /// runs before createWeapon needs its bones, and the AI is attached last. A null hero logs
        /// an error and returns before any of this, so _obj stays null and Update does nothing.
        /// </summary>
        public void Init(HeroModel hm, IGameMode game, string ai = null)
        {
            _obj = hm;
            mGame = game;
            isPlayer = false;
            if (_obj != null)
            {
                if (_obj._UserId != null && _obj._UserId.Equals(UserModel.instance.id))
                {
                    isPlayer = true;
                }
            }
            else
            {
                Debug.LogError("error _obj =null " + uid);
                return;
            }
            if (_obj != null)
            {
                createModel(_obj, false);
                createWeapon(_obj);
                initvisualstuff();
                InstLifeBar(hm);
            }
            CreateAI(ai);
        }

        /// <summary>
        /// Runs each frame. It points the local player's direction arrow and parents the crown
        /// model to the crown holder's head. For the crown holder only, while Alive and off screen,
        /// it pins an arrow to the screen edge that points at the hero and shows a distance label.
        /// </summary>
        private void DirArrow()
        {
            if (isPlayer)
            {
                GameModeBase bgame = (GameModeBase)mGame;
                Vector2 dir = mCurrentDirection.ToVector2();
                // Atan2(x, y) measures from the +y axis, which becomes the world yaw: direction
                // (1, 0) gives 90 degrees and faces +x. The -90 degree tilt about x is applied
                // before the yaw.
                float rad = Mathf.Atan2(dir.x, dir.y);
                float deg = Mathf.Rad2Deg * rad;
                bgame.jiantou.transform.rotation = Quaternion.Euler(0f, deg, 0f) * Quaternion.Euler(-90f, 0f, 0f);
            }

            bool hasCrown = false;
            if (game.crownPlayer != null && game.crownPlayer.uid == uid)
            {
                arrowParent.child.spriteName = "nangua";
                GameModeBase crownGame = (GameModeBase)game;
                crownGame.nanguatou.SetActive(true);
                // The head bone is found once and cached in headpos, and the crown object is moved
                // onto it.
                if (headpos == null)
                {
                    headpos = _heroctrl.transform.FindChild("Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Neck/Bip001 Head/Bip001 HeadNub");
                }
                crownGame.nanguatou.transform.parent = headpos;
                crownGame.nanguatou.transform.localPosition = new Vector3(0f, 0f, 0f);
                hasCrown = true;
            }

            if (arrow == null) return;

            if (game.crownPlayer != null && game.crownPlayer.uid == uid)
            {
                arrowParent.child.spriteName = "nangua";
                hasCrown = true;
            }
            // Only the crown holder gets an arrow; for everyone else it stays hidden.
            if (!hasCrown)
            {
                NGUITools.setActive(arrow.transform, false);
                return;
            }

            Vector3 screenPos = Data.MainCamera.WorldToScreenPoint(transform.position);
            Vector3 viewPos = Data.MainCamera.WorldToViewportPoint(transform.position);
            // Viewport coordinates outside 0..1 mean the hero is off screen; an on-screen hero
            // hides the arrow.
            if (viewPos.x < 0f || viewPos.x > 1f || viewPos.y < 0f || viewPos.y > 1f)
            {
                // Returns without touching the arrow, so the arrow keeps its last placement while
                // the hero is not Alive.
                if (mState != EState.Alive) return;

                // angle is the screen offset's angle from straight up, positive on the right half.
                // A point up and to the right at 45 degrees gives 45, and a point straight below
                // gives -180.
                Vector3 fromCenter = new Vector3(screenPos.x, screenPos.y, 0f) - new Vector3(width, height, 0f);
                float side = Vector3.Dot(Vector3.right, fromCenter);
                if (side > 0f)
                {
                    angle = Vector3.Angle(Vector3.up, fromCenter);
                }
                else
                {
                    angle = -Vector3.Angle(Vector3.up, fromCenter);
                }

                // A negative z means the point lies behind the camera, so the arrow is hidden.
                if (screenPos.z < 0f)
                {
                    NGUITools.setActive(arrow.transform, false);
                    return;
                }

                NGUITools.setActive(arrow.transform, true);
                // Each edge check places the arrow where the line from the center meets that edge,
                // inset by disValue. Later checks overwrite earlier ones, and the top and bottom
                // checks only apply within 60 degrees of vertical. Example: width 540, disValue 40
                // and angle 45 on the right edge give y = tan(45°) * 500 + height.
                if (viewPos.x > 1f)
                {
                    arrow.transform.position = Data.UICamera.ScreenToWorldPoint(new Vector3(Screen.width - disValue, Mathf.Tan(Mathf.Deg2Rad * (90f - angle)) * (width - disValue) + height, 0f));
                }
                if (viewPos.x < 0f)
                {
                    arrow.transform.position = Data.UICamera.ScreenToWorldPoint(new Vector3(disValue, Mathf.Tan(Mathf.Deg2Rad * (90f - angle)) * -(width - disValue) + height, 0f));
                }
                if (viewPos.y > 1f && -60f <= angle && angle <= 60f)
                {
                    arrow.transform.position = Data.UICamera.ScreenToWorldPoint(new Vector3(Mathf.Tan(Mathf.Deg2Rad * angle) * (height - disValue) + width, Screen.height - disValue, 0f));
                }
                if (viewPos.y < 0f && ((-180f <= angle && angle <= -120f) || (120f <= angle && angle <= 180f)))
                {
                    arrow.transform.position = Data.UICamera.ScreenToWorldPoint(new Vector3(Mathf.Tan(Mathf.Deg2Rad * angle) * (-height + disValue) + width, disValue, 0f));
                }

                // The arrow's up axis points from its own position to the hero's projected point.
                arrow.transform.up = Data.UICamera.ScreenToWorldPoint(new Vector3(screenPos.x, screenPos.y, 0f)) - new Vector3(arrow.transform.position.x, arrow.transform.position.y, 0f);
                // World distance to the local player, halved and truncated: 31 units show as 15.
                int distance = (int)(Vector3.Distance(game.player.transform.position, transform.position) / 2f);
                disLabel.setText(distance.ToString());
            }
            else
            {
                NGUITools.setActive(arrow.transform, false);
            }
        }

        private void WindChopEffect()
        {
            AudioMgr.Instance.Play_EFF("BG_Swoosh", 1f, transform);
            ResourceHandle res = null;
            PlayEffect("windchop", ref res);
        }

        /// <summary>
        /// Starts the dash visuals and restarts the RandomDir coroutine with the new effect,
        /// stopping any previous one first. If the hero is hidden the effect is not spawned, and
        /// RandomDir receives null.
        /// </summary>
        private void DashEffect()
        {
            isDash = true;
            ResourceHandle res = null;
            PlayEffect("dash", ref res);
            AudioMgr.Instance.Play_EFF("BG_Dash", 1f, transform);
            PlayAnimator(Data.ID_04);
            if (cor_dir != null)
            {
                StopCoroutine(cor_dir);
            }
            cor_dir = StartCoroutine(RandomDir(res));
        }

        /// <summary>
        /// Plays once on a frame where the level rose, however many levels were gained. A level
        /// that drops, as after rebirth, only updates the cached copy.
        /// </summary>
        private void LevelUpEffect()
        {
            if (mlevel < mLevel)
            {
                ResourceHandle res = null;
                PlayEffect("levelup", ref res);
                AudioMgr.Instance.Play_EFF("BG_Levelup01", 1f, transform);
            }
            mlevel = mLevel;
        }

        public void CreatArrow()
        {
        }

        public void HideOrShow(bool isShow)
        {
        }

        public void SkillTipArrow(Vector2 vec2)
        {
        }

        /// <summary>
        /// For two seconds of frame time, re-aims the effect's rongjie particles on every frame.
        /// The yaw is within 60 degrees either side of the avatar's yaw plus 180, and the roll is a
        /// random whole degree from 0 to 359, both converted to radians. Clears isDash at the end.
        /// </summary>
        private System.Collections.IEnumerator RandomDir(ResourceHandle res)
        {
            ParticleSystem rongjiedash = null;
            if (res != null)
            {
                rongjiedash = res.Raw.Find("zong/rongjie").GetComponent<ParticleSystem>();
            }
            float timer = 0f;
            while (timer < 2f)
            {
                timer += Time.deltaTime;
                float baseY = avatar.transform.eulerAngles.y + 180f;
                float angleY = UnityEngine.Random.Range(baseY - 60f, avatar.transform.eulerAngles.y + 180f + 60f);
                float angleZ = UnityEngine.Random.Range(0, 360);
                float radY = Mathf.Deg2Rad * angleY;
                float radZ = Mathf.Deg2Rad * angleZ;
                if (rongjiedash != null)
                {
                    rongjiedash.startRotation3D = new Vector3(0f, radY, radZ);
                }
                yield return null;
            }
            isDash = false;
            yield return true;
        }

        /// <summary>
        /// Tick hook before physics: counts how long the body has stood still, then passes the tick
        /// to the current state. Example: 30 still ticks of 0.05 leave mNotOperateTime at 1.5, and
        /// any movement resets it.
        /// </summary>
        private void OnPhysicsPre(Fix32 delta)
        {
            if (mBody.Velocity * delta != Vector2F.Zero)
            {
                mNotOperateTime = Fix32.Zero;
            }
            else
            {
                mNotOperateTime += delta;
            }
            state.OnPhysicsPre(delta);
        }

        /// <summary>
        /// State logic runs before the skill updates. Grass state is refreshed before visibility,
        /// because visibility reads isInGrass. A pool slot the room left empty (no _obj) skips it
        /// all, as in Update.
        /// </summary>
        private void OnPhysicsPost(Fix32 delta)
        {
            if (_obj == null) return;
            state.OnPhysicsPost(delta);
            // Skills tick in every state, including Rebirth and Death.
            for (int i = 0; i < mSkills.Count; i++)
            {
                mSkills[i].OnPhyPost(delta, this);
            }
            // noGrass turns off both grass tracking and visibility updates.
            if (!MainCSharp.instance.noGrass)
            {
                updateGrassState();
                updateVisibleLogicPost();
            }
        }

        /// <summary>
        /// Entry from the physics interface. A non-null component must be an ObjBehavior, since the
        /// explicit cast throws otherwise.
        /// </summary>
        public Fix32 Hurt(Fix32 harm, IDBodyComponent c, int type)
        {
            return Hurt(harm, c == null ? null : (ObjBehavior)c, (EHurtType)type);
        }

        /// <summary>
        /// Rebuilds the attack bonuses from the skills on each call and applies them to the table
        /// harm as (harm + abs) * rel. Example: harm 20 with two skills giving +5 abs each and +0.1
        /// and +0.2 rel gives (20 + 10) * 1.3 = 39.
        /// </summary>
        public Fix32 GetDamgeWithSkill()
        {
            mAtkBonusAbs = Fix32.Zero;
            mAtkBonusRel = Fix32.One;
            for (int i = 0; i < mSkills.Count; i++)
            {
                mAtkBonusAbs += mSkills[i].GetEffect().mAtkBonusAbs;
                mAtkBonusRel += mSkills[i].GetEffect().mAtkBonusRel;
            }
            return (mConfigs.GetHarm(mConfig, level, rage) + mAtkBonusAbs) * mAtkBonusRel;
        }

        /// <summary>
        /// Applies a hit and returns the damage dealt, which is added to the attacker's harmAll and
        /// this hero's hurtAll. The order is: battle and invincibility gates, on-damage skill
        /// casts, dodge and critical for the default hit type, camera shake, shield, and then
        /// either survival with pickups and a stun state or death with drops and a crown handover.
        /// </summary>
        private Fix32 Hurt(Fix32 harm, ObjBehavior attacker, EHurtType type)
        {
            if (!state.IsOnBattle()) return Fix32.Zero;
            if (mIsInvincible) return Fix32.Zero;

            // These casts run before the dodge and critical checks, so any flag a skill sets
            // during them already counts for this hit.
            if (attacker != null)
            {
                CastSkillById(Skill.ConditionEnum.onDamage, this, attacker);
                CastSkillById(Skill.ConditionEnum.onDamageAbs, this, attacker);
            }

            // Only hits of the enum's default (zero) type can be dodged or made critical.
            if (type == default(EHurtType))
            {
                if (isDodge && !attacker.isHit)
                {
                    return Fix32.Zero;
                }
                if (attacker.isCritical && isCriticalValid)
                {
                    harm *= attacker.mAtkCriticalFactor;
                }
            }

            if (attacker != null && attacker.isPlayer)
            {
                BattleCameraMgr.Instance.GetCamaraShakeScripts().ShakeCamera(BattleCameraMgr.Instance.CameraShakeAmount, BattleCameraMgr.Instance.CameraShakeDuration);
            }

            // The shield takes the whole hit: it breaks, and the method returns before life, the
            // counters and the hit effects are touched.
            if (mBlockHarm)
            {
                mBlockHarm = false;
                return Fix32.Zero;
            }

            // Only strictly more life than harm survives; equal harm is lethal.
            if (mLife > harm)
            {
                if (type != EHurtType.Shrink)
                {
                    // Heart pickups scale with the share of max life lost, with at least one.
                    // Example: harm 30, drop ratio 0.5, lifeMax 100 and fractLifeSmall 0.05 give
                    // (int)(30 * 0.5 / 100 / 0.05) + 1 = 4.
                    int count = (int)(harm * mConfigs.GetDropHpRatio() / lifeMax / mConfigs.fract.fractLifeSmall) + 1;
                    game.CreateFracts("heartS", count, mConfigs.fract.fractLifeSmall, body.Position, this);
                }
                // Written to the field, so there is no onHPChange cast and no UI refresh here;
                // Update refreshes the UI each frame.
                mLife -= harm;
                // A wind chop knocks the hero down. A dash hit stuns unless the knock-down shield
                // absorbs it, which uses up the shield.
                if (type == EHurtType.WindChop)
                {
                    ChangeState(EState.KnockDown);
                }
                else if (type == EHurtType.Dash)
                {
                    if (mBlockKnockDown)
                    {
                        mBlockKnockDown = false;
                    }
                    else
                    {
                        ChangeState(EState.Dizzy);
                    }
                }
            }
            else
            {
                // The local player's killer is stored in FightMainView.lastHurtPlayer.
                if (isPlayer && attacker != null)
                {
                    FightMainView.lastHurtPlayer = attacker;
                }
                if (attacker != null)
                {
                    attacker.CastSkillById(Skill.ConditionEnum.onKillTarget, attacker, this);
                    attacker.killAll += 1;
                }
                // Experience pickups, rounded to the nearest count by adding one half before
                // truncating. Example: 250 total experience, ratio 0.4 and fractExpBig 20 give
                // (int)(5 + 0.5) = 5.
                game.CreateFracts("fractB", (int)(GetAllExp() * mConfigs.GetDropExpRatio() / mConfigs.fract.fractExpBig + Fix32.Half), mConfigs.fract.fractExpBig, body.Position, this);
                // Damage is capped at the life that was left, so the counters do not include
                // overkill.
                harm = mLife;
                mLife = Fix32.Zero;
                mEnableInput = false;
                // onDeath skills run after life is set to zero; if one of them changes mLife, the
                // death handling below is skipped.
                CastSkillById(Skill.ConditionEnum.onDeath, this, attacker);
                if (mLife == Fix32.Zero)
                {
                    ChangeState(EState.OnBattleEnd);
                    StartCoroutine(game.ShowDeath(this));
                    // Every skill is dropped and spawned as a pickup carrying its id, so mID must
                    // parse as an int. The list itself is cleared later, when Rebirth starts.
                    for (int i = mSkills.Count - 1; i >= 0; i--)
                    {
                        mSkills[i].Drop(this);
                        string prefabName = mSkills[i].GetPrefabName();
                        Fix32 skillId = (Fix32)int.Parse(mSkills[i].mID);
                        Debug.Log("Drop Skill" + skillId);
                        game.CreateFracts(prefabName, 1, skillId, body.Position, this);
                    }
                    // A dying crown holder hands the crown to the attacker.
                    if (game.crownPlayer == this)
                    {
                        game.GrabCrown(attacker.UID, true);
                    }
                }
                mAtkBonusRel = Fix32.One;
            }

            if (attacker != null)
            {
                attacker.harmAll += harm;
            }
            // Hit effects are skipped while the lockstep is catching up and when there is no
            // attacker.
            if (!LockStepMain.inImmCatchUpMode && attacker != null)
            {
                HurtedEffect(harm, attacker, type);
            }
            mHurtAll += harm;
            return harm;
        }

        /// <summary>
        /// Adds experience and levels up as many times as the remainder allows, with each level
        /// adding the rise in max life to current life. Example: with thresholds 100 for level 0
        /// and 150 for level 1, adding 260 at level 0 gives level 1 with 160 left, then level 2
        /// with 10.
        /// </summary>
        public void AddExp(Fix32 exp)
        {
            int oldLevel = level;
            mExp += exp;
            while (mExp >= mConfigs.level.GetExp(mLevel))
            {
                mExp -= mConfigs.level.GetExp(mLevel);
                mLevel++;
                mLife += GetLifeMax(mLevel) - GetLifeMax(mLevel - 1);
            }
            if (oldLevel != level)
            {
                // Crossing crownLevel during this call grabs the crown; staying at or above it
                // does not.
                if (level >= mConfigs.battle.crownLevel && oldLevel < mConfigs.battle.crownLevel)
                {
                    game.GrabCrown(UID, false);
                }
                // The new size is applied on the next battle pre-physics tick.
                mNeedResize = true;
            }
            // The local player's camera height follows the config for the next level (level + 1 as
            // the key). This runs on every call, even without a level change.
            if (isPlayer)
            {
                int nextLevel = level + 1;
                float cameraHeight = BaseDataMgr.instance.GetExpConfigData(nextLevel.ToString()).cameraheight;
                BattleCameraMgr.Instance.LiftCamera(cameraHeight);
                BattleCameraMgr.Instance.GetCamaraShakeScripts().originTransform.y = cameraHeight;
            }
        }

        /// <summary>
        /// Capped at max life, with no lower bound. It writes the field, so there is no onHPChange
        /// cast.
        /// </summary>
        public void AddLife(Fix32 life)
        {
            mLife += life;
            mLife = Fix32.Min(mLife, GetLifeMax(level));
        }

        /// <summary>
        /// Turns movement input into force. A zero vector, or a state that forbids operating, does
        /// nothing; otherwise the direction is normalized and remembered. Example: speed 10, frame
        /// delta 0.05 and speedUpBuff 1 give an offset of 0.5 along the direction, which
        /// mCoefTransform scales into a force; Run's buff of 5 makes the offset 2.5.
        /// </summary>
        public void doTransform(Vector2F dir)
        {
            if (dir == Vector2F.Zero) return;
            if (!mCanOperate) return;
            dir.Normalize();
            mCurrentDirection = dir;
            Vector2F offset = dir * speed * LockStepMain.FRAME_DELTA * speedUpBuff;
            mBody.AddForce(offset * mCoefTransform);
        }

        public void LifeToHarm()
        {
        }

        public void HarmToLife()
        {
        }

        /// <summary>
        /// Needs full rage, meaning rage at or above the threshold.
        /// </summary>
        public bool CanWindChop()
        {
            if (!mCanOperate) return false;
            return rage >= mConfigs.rage.rageThreshold;
        }

        public void DashWithDir()
        {
            Dash(mCurrentDirection);
        }

        public void WindChop()
        {
            if (!CanWindChop()) return;
            ChangeState(EState.WindChop);
        }

        /// <summary>
        /// Needs rage strictly above the dash cost; equal rage is not enough.
        /// </summary>
        public bool CanDash()
        {
            if (!mCanOperate) return false;
            return rage > mConfig.rage_dash;
        }

        /// <summary>
        /// Repeated calls do nothing while isRunning is set.
        /// </summary>
        public void Run()
        {
            if (isRunning) return;
            isRunning = true;
            ChangeState(EState.Run);
        }

        /// <summary>
        /// An unaffordable dash plays a refusal sound. Otherwise the direction is normalized and
        /// stored before the state switch, because ObjStateDash.Start reads it.
        /// </summary>
        public void Dash(Vector2F dir)
        {
            if (!CanDash())
            {
                AudioMgr.Instance.Play_EFF("BG_BUG", 1f, transform);
                return;
            }
            mDashDir = dir.Normalized;
            ChangeState(EState.Dash);
        }

        /// <summary>
        /// Switching to the current state does nothing, so the timers reset in its Start are not
        /// restarted. The old state stops before mState changes and the new one starts afterwards,
        /// so Start already sees the new mState.
        /// </summary>
        public void ChangeState(EState state)
        {
            if (mState == state) return;
            this.state.Stop();
            mState = state;
            this.state.Start();
        }

        public void PlayAnimator(int state)
        {
            mAnimatorState = state;
            mAnimatorPlay = true;
        }

        /// <summary>
        /// A lockstep frame carries one command per hero, indexed by UID; a UID past the end of the
        /// array is ignored.
        /// </summary>
        public void onInputRec(ioGameSimpleCommand[] cmd)
        {
            if (cmd != null && cmd.Length > 0)
            {
                if (uid >= cmd.Length) return;
                mInput.OnInput(cmd[uid]);
            }
        }

        /// <summary>
        /// Shows or hides the crown on the life bar; only gaining the crown counts toward credit.
        /// </summary>
        public void GrabCrown(bool flag)
        {
            objLifeBar.ShowCrown(flag);
            if (flag)
            {
                mGrabCrownCount++;
            }
        }

        /// <summary>
        /// The state sees the trigger first. Entering a grass body records it by hash code, and a
        /// grass box becomes the current box for updateGrassVis.
        /// </summary>
        private void OnMyTriggerEnter(DBody other)
        {
            state.OnTriggerEnter(other);
            if (other.layer == (int)LayerType.GrassBox)
            {
                grassStateLst.Add(other.GetHashCode());
                GrassBoxComponent gbx = other.component as GrassBoxComponent;
                if (gbx != null)
                {
                    currGrassIdx = gbx.num;
                }
            }
        }

        /// <summary>
        /// Removes one matching entry per exit and leaves currGrassIdx unchanged.
        /// </summary>
        public void OnMyTriggerOut(DBody other)
        {
            state.OnTriggerOut(other);
            if (other.layer == (int)LayerType.GrassBox)
            {
                grassStateLst.Remove(other.GetHashCode());
            }
        }

        private void OnCollide(DBody other)
        {
            state.OnCollide(other);
        }

        /// <summary>
        /// Total experience: the thresholds of every completed level plus current progress.
        /// Example: level 2 with thresholds 100 and 150 and 10 progress gives 260.
        /// </summary>
        public Fix32 GetAllExp()
        {
            Fix32 total = Fix32.Zero;
            for (int i = 0; i < level; i++)
            {
                total += mConfigs.level.GetExp(i);
            }
            return total + mExp;
        }

        public Fix32 GetLifeMax(int level)
        {
            return mConfigs.level.GetLife(mConfig, level) * game.ratioLifeMax;
        }

        /// <summary>
        /// Smoothing for the displayed spin, where offset is the time of the last displayed frame
        /// relative to game time. Within drTime it aims at where the simulated angle will be drTime
        /// after that frame and blends linearly from the last shown angle; otherwise it snaps.
        /// Example: drTime 0.2, angle 100, speed 50 and offset 0 give a target of 110; from a shown
        /// 104, mAngleA is 30, so 0.1 s later the angle shows 107.
        /// </summary>
        private void CalcAngleCoef(float angle, float speed)
        {
            float gameTime = (float)mGame.time;
            mAngleT = mAngleTL;
            float offset = mAngleT - gameTime;
            if (offset > -mConfigs.common.drTime && offset < mConfigs.common.drTime)
            {
                float target = angle + speed * (offset + mConfigs.common.drTime);
                mAngleA = (target - mAnglePL) / mConfigs.common.drTime;
                mAngleB = mAnglePL;
            }
            else
            {
                mAngleA = 0f;
                mAngleB = angle;
            }
        }

        /// <summary>
        /// Linear blend from mAngleB that stops moving once drTime has passed since mAngleT.
        /// </summary>
        private float CalcAngle()
        {
            return mAngleA * Mathf.Min((float)LockStepMain.instance.GameElapsedTime - mAngleT, mConfigs.common.drTime) + mAngleB;
        }

        /// <summary>
        /// Same scheme as CalcAngleCoef, for position, with velocity as the speed.
        /// </summary>
        private void CalcPosCoef(Vector3 pos, Vector3 speed)
        {
            float gameTime = (float)mGame.time;
            mPosT = mPosTL;
            float offset = mPosT - gameTime;
            if (offset > -mConfigs.common.drTime && offset < mConfigs.common.drTime)
            {
                Vector3 target = pos + speed * (offset + mConfigs.common.drTime);
                mPosA = (target - mPosPL) / mConfigs.common.drTime;
                mPosB = mPosPL;
            }
            else
            {
                mPosA = Vector3.zero;
                mPosB = pos;
            }
        }

        private Vector3 CalcPos()
        {
            return mPosA * Mathf.Min((float)LockStepMain.instance.GameElapsedTime - mPosT, mConfigs.common.drTime) + mPosB;
        }


        /// <summary>
        /// Null-tolerant wrapper, so heroes without an AI prefab can be enabled and disabled like
        /// the others.
        /// </summary>
        private class BehaviorTreeDecorator
        {
            private Behavior mBT;

            public BehaviorTreeDecorator(Behavior bt)
            {
                mBT = bt;
            }

            public void EnableBehavior()
            {
                if (null == mBT)
                    return;
                mBT.EnableBehavior();
            }

            public void DisableBehavior()
            {
                if (null == mBT)
                    return;
                mBT.DisableBehavior();
            }
        }

        /// <summary>
        /// Default state: every hook does nothing and IsOnBattle is false, so the states built
        /// directly on it, Rebirth and Death, take no damage.
        /// </summary>
        private abstract class ObjStateBase : IObjState
        {
            protected ObjBehavior mOB;

            public ObjStateBase(ObjBehavior ob)
            {
                mOB = ob;
            }

            public abstract EState state
            {
                get;
            }

            public virtual void Start()
            {
            }

            public virtual void Stop()
            {
            }

            public virtual void Update()
            {
            }

            public virtual void OnPhysicsPre(Fix32 delta)
            {

            }

            public virtual void OnPhysicsPost(Fix32 delta)
            {

            }

            public virtual void SendInput(Vector2F move, bool s0, bool s1)
            {

            }

            public virtual bool IsOnBattle()
            {
                return false;
            }

            public virtual void OnCollide(DBody other)
            {

            }

            public virtual void OnTriggerEnter(DBody other)
            {

            }

            public virtual void OnTriggerOut(DBody other)
            {

            }

            public virtual void OnDrawGizmos()
            {

            }

            /// <summary>
            /// Size for the current level; Dash uses its own table instead.
            /// </summary>
            protected virtual Fix32 GetSizeScale()
            {
                return mOB.mConfigs.level.GetScale(mOB.mConfig, mOB.level);
            }

            /// <summary>
            /// Applies a pending resize once. Example: radius 1 at scale 1.5 gives a collider
            /// radius of 1.5, a sword resized to match and a transform scale of 1.5.
            /// </summary>
            protected void Resize()
            {
                if (!mOB.mNeedResize)
                    return;
                mOB.mNeedResize = false;
                Fix32 scale = GetSizeScale();
                // An unchanged scale still clears the flag but skips the updates.
                if (scale == mOB.mScale)
                    return;
                mOB.mScale = scale;
                mOB.mScaledRadius = mOB.radius * mOB.mScale;
                mOB.mBodyCollider.Radius = mOB.mScaledRadius;
                mOB.mSword.Resize(mOB.mScaledRadius);
                // The scale is reset to one first, so the new value is absolute rather than
                // multiplied onto the old one.
                mOB.gameObject.transform.localScale = Vector3.one;
                mOB.gameObject.transform.localScale *= (float)scale;
            }

        }

        /// <summary>
        /// Base for the states in which the hero fights: damage applies, the model follows the body
        /// each frame, and each tick resizes, spins, regenerates rage and moves the sword.
        /// </summary>
        private abstract class ObjStateOnBattle : ObjStateBase
        {
            public ObjStateOnBattle(ObjBehavior ob)
                : base(ob)
            {
            }

            public override void Update()
            {
                UpdatePos();
                UpdateRot();
            }

            public override void OnPhysicsPost(Fix32 delta)
            {
                base.OnPhysicsPost(delta);
            }

            /// <summary>
            /// Rage regeneration timer. Each state instance keeps its own, and Start does not reset
            /// it.
            /// </summary>
            private Fix32 timeElapsed = Fix32.Zero;

            public override void OnPhysicsPre(Fix32 delta)
            {
                Resize();
                Fix32 tmpRotSpeed = GetRotSpeed();
                // Spin accumulates as degrees per second times the tick length.
                mOB.mAngleAnimator += (tmpRotSpeed) * delta;
                if (mOB.mConfigs.common.drUse)
                {
                    mOB.CalcAngleCoef((float)mOB.mAngleAnimator, (float)tmpRotSpeed);
                    mOB.CalcPosCoef(mOB.body.Position.ToVector3(), mOB.body.Velocity.ToVector3());
                }

                // Adds rage_restore once the timer passes rage_restoreInterval. Example: interval
                // 1 and restore 5 add 5 rage on the first tick past one second, and the timer then
                // restarts from zero.
                timeElapsed += delta;
                if (timeElapsed > mOB.mConfig.rage_restoreInterval)
                {
                    mOB.rage = Fix32.Min(mOB.rage + mOB.mConfig.rage_restore, mOB.mConfig.max_rage);
                    timeElapsed = Fix32.Zero;
                }
                mOB.mHarm = mOB.mConfigs.GetHarm(mOB.mConfig, mOB.level, mOB.rage);
                // This tick's movement, passed with the facing so the sword follows the body.
                Vector2F offset = mOB.mBody.Velocity * delta;
                mOB.mSword.Update(mOB.rotAngle, offset);
            }

            public override void SendInput(Vector2F move, bool s0, bool s1)
            {
                ioGameSimpleCommand cmd = new ioGameSimpleCommand(move, s0, s1);
                LockStepMain.instance.sendInput(cmd.Serialize());
            }

            public override bool IsOnBattle()
            {
                return true;
            }

            /// <summary>
            /// Moves the model toward the body on each frame. Without visual calculation it snaps
            /// to the interpolated position. Otherwise it eases toward that position, or toward the
            /// smoothed point, at ten times the frame time. It then plays the matching trail while
            /// the shown and target positions differ and stops it otherwise, and does nothing
            /// before createModel has set the trails.
            /// </summary>
            protected virtual void UpdatePos()
            {
                if (null == mOB.moveEffect1)
                    return;
                if (!DWorld.bVisualCalcEnable)
                {
                    mOB.transform.position = mOB.mBody.InterpolatedPosition();
                }
                else
                {
                    Vector3 pos;
                    if (mOB.mConfigs.common.drUse)
                    {
                        // Measures the speed of the shown position between frames and records the
                        // time, which the next CalcPosCoef uses.
                        pos = mOB.CalcPos();;
                        float timer = (float)LockStepMain.instance.GameElapsedTime;
                        float deltaT = timer - mOB.mPosTL;
                        if (deltaT > 0f)
                        {
                            mOB.mPosSpeedPL = (pos - mOB.mPosPL) / deltaT;
                            mOB.mPosTL = timer;
                        }
                        mOB.mPosPL = pos;
                        mOB.transform.position = Vector3.Lerp(mOB.transform.position, pos, Time.deltaTime * 10);
                    }
                    else
                    {
                        mOB.transform.position = Vector3.Lerp(mOB.transform.position, mOB.mBody.InterpolatedPosition(), Time.deltaTime * 10);
                    }
                    Vector3 currDstPos = mOB.mBody.InterpolatedPosition();
                    // Compares the two points' distances from the world origin, with a 0.01
                    // tolerance.
                    if (Mathf.Abs(currDstPos.magnitude - mOB.transform.position.magnitude) > 0.01f)
                    {
                        //is run
                        if (!mOB.isInGrass())
                        {
                            if (mOB.moveEffect1.isPlaying) return;
                            mOB.moveEffect1.transform.gameObject.SetActive(true);
                            mOB.moveEffect2.transform.gameObject.SetActive(false);
                            mOB.moveEffect1.Play();
                        }
                        else
                        {
                            if (mOB.moveEffect2.isPlaying) return;
                            mOB.moveEffect2.transform.gameObject.SetActive(true);
                            mOB.moveEffect1.transform.gameObject.SetActive(false);
                            mOB.moveEffect2.Play();

                        }
                    }
                    else
                    {
                        if (!mOB.isInGrass())
                        {
                            mOB.moveEffect1.Stop();
                            mOB.moveEffect1.transform.gameObject.SetActive(false);
                        }
                        else
                        {
                            mOB.moveEffect2.Stop();
                            mOB.moveEffect2.transform.gameObject.SetActive(false);
                        }

                    }
                }
            }

            /// <summary>
            /// Drives the spin animation from the displayed angle, which is then saved as the
            /// starting point for smoothing. Without visual calculation nothing happens.
            /// </summary>
            protected virtual void UpdateRot()
            {
                if (!DWorld.bVisualCalcEnable)
                    return;
                float angle = 0f;
                if (mOB.mConfigs.common.drUse)
                {
                    angle = mOB.CalcAngle();
                    float timer = (float)LockStepMain.instance.GameElapsedTime;
                    float deltaT = timer - mOB.mAngleTL;
                    if (deltaT > 0f)
                    {
                        mOB.mAngleSpeedPL = (angle - mOB.mAnglePL) / deltaT;
                        mOB.mAngleTL = timer;
                    }
                }
                else
                {
                    angle = (float)mOB.mAngleAnimator;
                    angle = Mathf.Lerp(mOB.mAnglePL, angle, Time.deltaTime * 10);
                }
                UpdateRot(angle);
                mOB.mAnglePL = angle;
            }

            /// <summary>
            /// Spin speed from the table, multiplied by one plus the skills' spin bonuses.
            /// </summary>
            protected virtual Fix32 GetRotSpeed()
            {
                mOB.mSpinBonusRel = Fix32.One;
                for (int i = 0; i < mOB.mSkills.Count; i++)
                {
                    mOB.mSpinBonusRel += mOB.mSkills[i].GetEffect().mSpinBonusRel;
                }
                return mOB.mConfigs.GetSpinSpeed(mOB.mConfig, mOB.level, mOB.rage) * mOB.mSpinBonusRel;
            }

            protected void UpdateRot(float angle)
            {
                if (null == mOB.animator)
                    return;
                // One full turn maps to the whole clip: 450 degrees gives 1.25, whose fractional
                // part 0.25 selects a quarter of mAnimatorLength.
                float norm = angle / 360f;
                norm -= (int)norm;
                mOB.animator.PlayInFixedTime(Data.ID_01, -1, norm * mOB.mAnimatorLength);
            }
        }

        private class ObjStateRebirth : ObjStateBase
        {
            /// <summary>
            /// Serialized once in the static constructor and sent unchanged on every input.
            /// </summary>
            private static readonly byte[] mRebirthCommand;

            public ObjStateRebirth(ObjBehavior ob)
                : base(ob)
            {
            }

            static ObjStateRebirth()
            {
                ioGameSimpleCommand command = new ioGameSimpleCommand(ioGameSimpleCommand.EType.Rebirth);
                mRebirthCommand = command.Serialize();
            }

            public override EState state
            {
                get
                {
                    return EState.Rebirth;
                }
            }

            /// <summary>
            /// Entered from Death. Shows the model again and clears the skills, which were dropped
            /// as pickups on death.
            /// </summary>
            public override void Start()
            {
                mOB.mGame.TryRebirthRobot();

                if (null != mOB._heroctrl)
                {
                    mOB._heroctrl.gameObject.SetActive(true);
                    mOB.lifeBar.SetActive(true);
                    mOB.weapon.gameObject.SetActive(true);
                }

                mOB.mSkills.Clear();
            }

            /// <summary>
            /// Leaving Rebirth respawns the hero at a random spawn point, back at level 0 with full
            /// life and rage. Half the old total experience is then given back through AddExp.
            /// Example: a total of 260 returns 130, which is level 1 with 30 progress for
            /// thresholds 100 and 150. The body joins the physics world here, the heading is drawn
            /// with mGame.rn.Range, the AI is enabled and the smoothing history restarts at the
            /// spawn point.
            /// </summary>
            public override void Stop()
            {
                Vector2F birthPos = mOB.mGame.RndPlayerSpawnPos();
                Fix32 oldExp = mOB.GetAllExp();
                mOB.mExp = Fix32.Zero;
                mOB.mLevel = 0;
                // Full life at level 0; AddExp below adds each later level's increase on top.
                mOB.life = mOB.lifeMax;
                mOB.rage = mOB.mConfig.max_rage;
                mOB.AddExp(oldExp * Fix32.Half);
                mOB.mNeedResize = true;
                mOB.mBodyCollider.SetPosition(birthPos);
                mOB.mBody.Position = birthPos;
                DWorld.Instance.AddObject(mOB.mBody);
                mOB.PlayAnimator(Data.ID_01);

                mOB.mAngleModel = mOB.mGame.rn.Range(Fix32.Zero, Fix32.AngleCircle);
                mOB.mAngleAnimator = Fix32.Zero;
                mOB.mAnglePL = 0f;
                mOB.transform.localRotation = Quaternion.AngleAxis((float)mOB.mAngleModel, Vector3.down);
                mOB.mBTD.EnableBehavior();

                mOB.transform.position = birthPos.ToVector3();
                if (mOB.mConfigs.common.drUse)
                {
                    mOB.mAngleSpeedPL = 0f;
                    mOB.mAngleTL = (float)LockStepMain.instance.GameElapsedTime;
                    mOB.CalcAngleCoef(mOB.mAnglePL, mOB.mAngleSpeedPL);

                    mOB.mPosPL = birthPos.ToVector3();
                    mOB.mPosSpeedPL = Vector3.zero;
                    mOB.mPosTL = (float)LockStepMain.instance.GameElapsedTime;
                    mOB.CalcPosCoef(mOB.mPosPL, mOB.mPosSpeedPL);
                }
            }

            /// <summary>
            /// While input is enabled, any input asks LockStepMain to respawn the hero.
            /// </summary>
            public override void SendInput(Vector2F move, bool s0, bool s1)
            {
                if (!mOB.mEnableInput)
                    return;

                LockStepMain.instance.sendInput(mRebirthCommand);
            }
        }

        /// <summary>
        /// Spawn protection: the hero is invincible but controllable, with an effect, until
        /// invincibleTime has passed, and then becomes Alive.
        /// </summary>
        private class ObjStateInvincible : ObjStateOnBattle
        {
            private Fix32 mTime;
            private ResourceHandle resH;

            public ObjStateInvincible(ObjBehavior ob)
                : base(ob)
            {
            }

            public override EState state
            {
                get
                {
                    return EState.Invincible;
                }
            }

            public override void Start()
            {
                mOB.mIsInvincible = true;
                mOB.mCanOperate = true;
                mTime = Fix32.Zero;

                // A handle left from an earlier entry is despawned before a fresh effect is made.
                if (resH != null)
                {
                    EffectPlayer.despawnEff(resH);
                }
                mOB.PlayEffect("invincible", ref resH);
                mOB.invincebleEff = resH;
            }

            public override void Stop()
            {
                if (null != resH && null != resH.efPlayer)
                {
                    resH.efPlayer.Stop();
                    EffectPlayer.despawnEff(resH);
                    resH = null;
                    mOB.invincebleEff = null;
                }
            }

            public override void OnPhysicsPost(Fix32 delta)
            {
                mTime += delta;
                if (mTime < mOB.mConfigs.battle.invincibleTime)
                    return;
                mOB.ChangeState(EState.Alive);
            }
        }

        private class ObjStateAlive : ObjStateOnBattle
        {
            public ObjStateAlive(ObjBehavior ob)
                : base(ob)
            {
            }

            public override EState state
            {
                get
                {
                    return EState.Alive;
                }
            }

            /// <summary>
            /// Normal play: vulnerable and controllable, with the sword and model restored.
            /// </summary>
            public override void Start()
            {
                mOB.mIsInvincible = false;
                mOB.animator.speed = 1;
                mOB.mCanOperate = true;
                mOB.weapon.SetActive(true);
                // The sword is rebuilt at the current facing and scaled radius, since the stun and
                // skill states destroy it.
                mOB.mSword.Rebirth(mOB.rotAngle, mOB.mScaledRadius);
                mOB.weapon.gameObject.SetActive(true);
                mOB._heroctrl.gameObject.SetActive(true);
                mOB.lifeBar.SetActive(true);
            }
        }

        /// <summary>
        /// Stun from a dash hit: no control and no sword for just over one second, with the spin
        /// animation frozen, and then Alive.
        /// </summary>
        private class ObjStateDizzy : ObjStateOnBattle
        {
            private Fix32 mTime;
            private Fix32 mSpeed;
            private float mAngle;

            public ObjStateDizzy(ObjBehavior ob)
                : base(ob)
            {
            }

            public override EState state
            {
                get
                {
                    return EState.Dizzy;
                }
            }

            public override void Start()
            {
                mOB.mIsInvincible = false;
                mOB.mCanOperate = false;
                mOB.mSword.Destroy();
                mOB.weapon.SetActive(false);
                mOB.PlayAnimator(Data.ID_05);
                mTime = Fix32.Zero;
                mAngle = 0f;
            }

            public override void OnPhysicsPost(Fix32 delta)
            {
                base.OnPhysicsPost(delta);

                mTime += delta;
                // The check is strictly greater than one second, so the state lasts until the
                // first tick past it.
                if (mTime > Fix32.One)
                {
                    mOB.weapon.SetActive(true);
                    mOB.animator.speed = 1;

                    mOB.ChangeState(EState.Alive);
                }
            }

            protected override void UpdateRot()
            {
            }
        }

        /// <summary>
        /// Sprint: five times the movement force while isRunning holds, and back to one if it
        /// clears while still in this state.
        /// </summary>
        private class ObjStateRun : ObjStateOnBattle
        {
            public ObjStateRun(ObjBehavior ob)
                : base(ob)
            {
            }

            public override EState state
            {
                get
                {
                    return EState.Run;
                }
            }

            public override void Start()
            {
                mOB.mIsInvincible = false;
                mOB.mCanOperate = true;
                mOB.mSword.Rebirth(mOB.rotAngle, mOB.mScaledRadius);
                mOB.speedUpBuff = 5;
                mOB.isRunning = true;
            }

            public override void OnPhysicsPost(Fix32 delta)
            {
                base.OnPhysicsPost(delta);
                if (!mOB.isRunning)
                {
                    mOB.speedUpBuff = 1;
                }
                else
                {
                    mOB.speedUpBuff = 5;
                }
            }
        }

        private class ObjStateDash : ObjStateOnBattle
        {
            private Fix32 mSpeed;
            private Fix32 mTime;
            /// <summary>
            /// Bodies already hit during this dash.
            /// </summary>
            private HashSet<DBody> mDashColliders = new HashSet<DBody>();

            public ObjStateDash(ObjBehavior ob)
                : base(ob)
            {
            }

            public override EState state
            {
                get
                {
                    return EState.Dash;
                }
            }

            public override void Start()
            {
                mOB.DashEffect();
                mOB.weapon.SetActive(false);
                // Heading from the dash direction, wrapped to 0..360. Example: (0, 1) has radian
                // pi/2 and gives 0; (1, 0) gives -90, which wraps to 270.
                mOB.mAngleModel = Fix32.RadianToDeg(mOB.mDashDir.Radian - Fix32.Pi_Half);
                if (mOB.mAngleModel < Fix32.Zero)
                    mOB.mAngleModel += Fix32.AngleCircle;
                mOB.transform.localRotation = Quaternion.AngleAxis((float)mOB.mAngleModel, Vector3.down);

                mOB.mAngleAnimator = Fix32.Zero;
                mOB.mAnglePL = 0f;
                mOB.mNeedResize = true;
                mOB.mSword.Destroy();
                mDashColliders.Clear();
                // Reset before the onDash skills run, so they can scale this dash's cost and
                // damage.
                mOB.mDashHarm = Fix32.One;
                mOB.mDashConsume = Fix32.One;

                mOB.CastSkillById(Skill.ConditionEnum.onDash, mOB, null);
                // Rage cost after skills: rage_dash times mDashConsume, floored at zero by the
                // rage setter.
                mOB.rage -= mOB.mConfig.rage_dash * mOB.mDashConsume;
                mSpeed = mOB.speed * mOB.mConfigs.skill.dashSpeedRatio;
                mTime = Fix32.Zero;
                mOB.mIsInvincible = true;
                mOB.mCanOperate = false;
            }

            public override void OnPhysicsPost(Fix32 delta)
            {
                // A push along the dash direction on every tick, at speed times dashSpeedRatio.
                Vector2F offset = mOB.mDashDir * mSpeed * delta;
                mOB.mBody.AddForce(offset * mOB.mCoefTransform);

                mTime += delta;
                // Once dashTime has passed, the size is flagged to return to the normal table and
                // the hero goes back to Alive.
                if (mTime > mOB.mConfigs.skill.dashTime)
                {
                    mOB.mNeedResize = true;
                    mOB.weapon.SetActive(true);
                    mOB.ChangeState(EState.Alive);
                }
            }

            /// <summary>
            /// Each blocking or player body is hurt at most once per dash; a scene block, which has
            /// no component, is only met.
            /// </summary>
            public override void OnCollide(DBody other)
            {
                if (other.layer != (int)LayerType.Block && other.layer != (int)LayerType.Player)
                    return;
                if (mDashColliders.Contains(other))
                    return;
                mDashColliders.Add(other);
                // Damage is the table's dash value for level and rage, times mDashHarm.
                Fix32 harm = mOB.mConfigs.GetDashHarm(mOB.mConfig, mOB.mLevel, mOB.rage) * mOB.mDashHarm;
                if (null != other.component)
                    other.component.Hurt(harm, mOB, (int)EHurtType.Dash);

                if (mOB.isPlayer)
                {
                    BattleCameraMgr.Instance.GetCamaraShakeScripts().ShakeCamera(BattleCameraMgr.Instance.DashShakeAmount, BattleCameraMgr.Instance.DashShakeDuration);
                }
            }

            /// <summary>
            /// Dash size table; the flag set in Start applies it on the next tick.
            /// </summary>
            protected override Fix32 GetSizeScale()
            {
                return mOB.mConfigs.level.GetDashScale(mOB.mConfig, mOB.level);
            }

            protected override void UpdateRot()
            {
            }

            protected override Fix32 GetRotSpeed()
            {
                return Fix32.Zero;
            }
        }

        /// <summary>
        /// Area attack at state start: hurts and pushes every unit and treasure box within
        /// windChopRadius except the caster. It then spends the rage and spins quickly, invincible
        /// and without control, until windChopTime has passed.
        /// </summary>
        private class ObjStateWindChop : ObjStateOnBattle
        {
            private Fix32 mTime;

            public ObjStateWindChop(ObjBehavior ob)
                : base(ob)
            {
            }

            public override EState state
            {
                get
                {
                    return EState.WindChop;
                }
            }

            public override void Start()
            {
                mOB.WindChopEffect();

                List<DBody> bodies = DWorld.Instance.FindBodies(mOB.body.Position, mOB.mConfigs.skill.windChopRadius, true, "Unit", "TreasureBox");
                if (null != bodies)
                {
                    foreach (DBody body in bodies)
                    {
                        if (body.GetID() == (mOB.body.GetID()))
                            continue;
                        IDBodyComponent component = body.component;
                        // Damage is computed from rage before the cost is subtracted below.
                        component.Hurt(mOB.mConfigs.GetWindChopHarm(mOB.mConfig, mOB.mLevel, mOB.rage), mOB, (int)EHurtType.WindChop);
                        // Only bodies with mass are pushed, outward from the caster.
                        if (body.Mass > Fix32.Zero)
                        {
                            body.AddForce((body.Position - mOB.body.Position).Normalized * mOB.mConfigs.battle.forceWindChop * mOB.mCoefTransform);
                        }
                    }

                    if (mOB.isPlayer)
                    {
                        BattleCameraMgr.Instance.GetCamaraShakeScripts().ShakeCamera(BattleCameraMgr.Instance.WindChopShakeAmount, BattleCameraMgr.Instance.WindChopShakeDuration);
                    }
                }
                mOB.rage -= mOB.mConfig.rage_whirlwind;

                mOB.mSword.Destroy();
                mTime = Fix32.Zero;
                mOB.mIsInvincible = true;
                mOB.mCanOperate = false;


            }

            public override void OnPhysicsPost(Fix32 delta)
            {
                // The time check comes before the increment, so the switch happens on the tick
                // after mTime first exceeds windChopTime.
                if (mTime > mOB.mConfigs.skill.windChopTime)
                {
                    mOB.ChangeState(EState.Alive);
                }
                else
                {
                    mTime += delta;
                }
            }

            /// <summary>
            /// Spin speed comes from the skill config while chopping and does not depend on level
            /// or rage.
            /// </summary>
            protected override Fix32 GetRotSpeed()
            {
                return mOB.mConfigs.skill.windChopRotSpeed;
            }
        }

        /// <summary>
        /// Knocked down by a wind chop: no control, no sword and a set animation for the config's
        /// knock-down time, then Alive. The hero stays vulnerable throughout.
        /// </summary>
        private class ObjStateKnockDown : ObjStateOnBattle
        {
            private Fix32 mTime;

            public ObjStateKnockDown(ObjBehavior ob)
                : base(ob)
            {
            }

            public override EState state
            {
                get
                {
                    return EState.KnockDown;
                }
            }

            public override void Start()
            {
                mTime = Fix32.Zero;
                mOB.mCanOperate = false;
                mOB.mSword.Destroy();
                mOB.weapon.gameObject.SetActive(false);
                mOB.PlayAnimator(Data.ID_06);
            }

            public override void OnPhysicsPost(Fix32 delta)
            {
                mTime += delta;
                if (mTime < mOB.mConfigs.GetKnockDownTime(mOB.mConfig))
                    return;
                mOB.weapon.gameObject.SetActive(true);
                mOB.ChangeState(EState.Alive);
            }

            protected override void UpdateRot()
            {
            }
        }

        /// <summary>
        /// Reports OnBattleEnd, the alias of its index 8. It removes the body from physics and
        /// keeps the hero out of play for three seconds, then goes to Rebirth.
        /// </summary>
        private class ObjStateDeath : ObjStateBase
        {
            private static readonly Fix32 mDeathTime = Fix32.Three;

            private Fix32 mTime;

            public ObjStateDeath(ObjBehavior ob)
                : base(ob)
            {
            }

            public override EState state
            {
                get
                {
                    return EState.OnBattleEnd;
                }
            }

            public override void Start()
            {
                DWorld.Instance.RemoveObject(mOB.mBody);
                mOB.mSword.Destroy();
                // Shield effects are stopped and despawned directly, without the break sound and
                // effect that the setters would play.
                mOB.StopEffect(ref mOB.mBlockEffect);
                mOB.StopEffect(ref mOB.mBlockKnockDownEffect);
                Singleton<MapManager>.instance.DespawnResource(mOB.mBlockEffect);
                mOB.mBlockEffect = null;
                Singleton<MapManager>.instance.DespawnResource(mOB.mBlockKnockDownEffect);
                mOB.mBlockKnockDownEffect = null;

                if ((int)mOB.mConfig.gender == (int)Gender.Male)
                {
                    AudioMgr.Instance.Play_EFF("BG_Hit05", 1f, mOB.transform);
                }
                else
                {
                    AudioMgr.Instance.Play_EFF("BG_Hit04", 1f, mOB.transform);
                }

                // The local player plays a death animation; other heroes have their model and life
                // bar hidden.
                if (mOB.isPlayer)
                {
                    mOB.PlayAnimator(Data.ID_02);
                }
                else if (null != mOB._heroctrl)
                {
                    mOB._heroctrl.gameObject.SetActive(false);
                    mOB.lifeBar.SetActive(false);
                }
                mOB.moveEffect1.transform.gameObject.SetActive(false);
                mOB.moveEffect2.transform.gameObject.SetActive(false);
                mOB.mBTD.DisableBehavior();
                mTime = Fix32.Zero;
                mOB.mGame.TryRebirthRobot();

                mOB.processGrassOnDeath();

            }

            public override void OnPhysicsPost(Fix32 delta)
            {
                mTime += delta;
                if (mTime < mDeathTime) return;
                // Other heroes' models are parked off the map until Rebirth moves them to a spawn
                // point.
                if (!mOB.isPlayer)
                {
                    mOB.transform.position = new Vector3(-100f, 0f, 100f);
                }
                mOB.ChangeState(EState.Rebirth);
            }
        }
    }
}
