/*
 * Exposes peldevio.toywar.ObjBehavior to Lua scripts as a library. Register hands LuaScriptMgr two
 * name tables: one maps method names that scripts call to wrapper callbacks, and one maps field
 * names to getter and setter pairs. Each instance getter takes the receiver from stack slot 1,
 * turns a null receiver into a Lua error, and pushes one value. Each instance setter takes the
 * receiver from slot 1 and the new value from slot 3, and pushes nothing. Static members skip the
 * receiver lookup and read or write class-level state shared by all instances. Method wrappers
 * check the argument count including the receiver, convert each later slot to its C# parameter
 * type in order, call the instance, and push the return value followed by any ref or out values.
 */
using System;
using LuaInterface;
using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// Static bridge that exposes peldevio.toywar.ObjBehavior to Lua. Every callback receives the Lua state,
/// reads its arguments from the Lua stack and returns the number of results it pushed. That count
/// must match what was actually pushed, because Lua takes exactly that many values as the call's
/// results.
/// </summary>
public class peldevio_toywar_ObjBehaviorWrap
{
    /// <summary>
    /// Holds the same class that Register passes to RegisterLib as a typeof expression.
    /// GetClassType pushes this cached Type, so a script always receives the ObjBehavior type,
    /// whatever receiver or arguments it passes.
    /// </summary>
    private static Type classType = typeof(peldevio.toywar.ObjBehavior);

    /// <summary>
    /// Builds the method and field tables and hands them to LuaScriptMgr; this must run on the
    /// state before any script touches peldevio.toywar.ObjBehavior. The strings in these tables are the
    /// names scripts use, so renaming an entry breaks every script that relies on it, even if the
    /// C# member keeps its name.
    /// </summary>
    public static void Register(IntPtr L) {
        // Each LuaMethod pairs the name a script calls with its static callback. Two entries are
        // not ordinary methods. New routes to the stub that always raises an error. __eq is a Lua
        // metamethod name wired to Lua_Eq, so == between two ObjBehavior values compares the
        // wrapped objects. A wrapper written below is reachable from scripts only once it is
        // listed here.
        LuaMethod[] regs = new LuaMethod[]{
        new LuaMethod("canplayExpEff", canplayExpEff),
        new LuaMethod("RemoveSkillById", RemoveSkillById),
        new LuaMethod("CastSkillByCondition", CastSkillByCondition),
        new LuaMethod("CastSkillById", CastSkillById),
        new LuaMethod("StopEffect", StopEffect),
        new LuaMethod("PlayEffect", PlayEffect),
        new LuaMethod("Start", Start),
        new LuaMethod("Update", Update),
        new LuaMethod("initvisualstuff", initvisualstuff),
        new LuaMethod("updateGrassVis", updateGrassVis),
        new LuaMethod("recoverGrass", recoverGrass),
        new LuaMethod("isInGrass", isInGrass),
        new LuaMethod("isVisible", isVisible),
        new LuaMethod("setVisible", setVisible),
        new LuaMethod("notInNear", notInNear),
        new LuaMethod("debugDrawDetector", debugDrawDetector),
        new LuaMethod("processGrassOnDeath", processGrassOnDeath),
        new LuaMethod("ProcessGrassOnRebirth", ProcessGrassOnRebirth),
        new LuaMethod("updateVisibleLogicPost", updateVisibleLogicPost),
        new LuaMethod("updateGrassState", updateGrassState),
        new LuaMethod("createModel", createModel),
        new LuaMethod("FindSkillByType", FindSkillByType),
        new LuaMethod("PickUpSkill", PickUpSkill),
        new LuaMethod("InstLifeBar", InstLifeBar),
        new LuaMethod("createWeapon", createWeapon),
        new LuaMethod("createWings", createWings),
        new LuaMethod("CreateAI", CreateAI),
        new LuaMethod("angryEffectWeapon", angryEffectWeapon),
        new LuaMethod("OnDestroy", OnDestroy),
        new LuaMethod("InstArrow", InstArrow),
        new LuaMethod("Init", Init),
        new LuaMethod("CreatArrow", CreatArrow),
        new LuaMethod("HideOrShow", HideOrShow),
        new LuaMethod("SkillTipArrow", SkillTipArrow),
        new LuaMethod("Hurt", Hurt),
        new LuaMethod("GetDamgeWithSkill", GetDamgeWithSkill),
        new LuaMethod("AddExp", AddExp),
        new LuaMethod("AddLife", AddLife),
        new LuaMethod("doTransform", doTransform),
        new LuaMethod("LifeToHarm", LifeToHarm),
        new LuaMethod("HarmToLife", HarmToLife),
        new LuaMethod("CanWindChop", CanWindChop),
        new LuaMethod("DashWithDir", DashWithDir),
        new LuaMethod("WindChop", WindChop),
        new LuaMethod("CanDash", CanDash),
        new LuaMethod("Run", Run),
        new LuaMethod("Dash", Dash),
        new LuaMethod("ChangeState", ChangeState),
        new LuaMethod("PlayAnimator", PlayAnimator),
        new LuaMethod("onInputRec", onInputRec),
        new LuaMethod("GrabCrown", GrabCrown),
        new LuaMethod("OnMyTriggerOut", OnMyTriggerOut),
        new LuaMethod("GetAllExp", GetAllExp),
        new LuaMethod("GetLifeMax", GetLifeMax),
        new LuaMethod("New", _Createneo_toywar_ObjBehavior),
        new LuaMethod("GetClassType", GetClassType),
        new LuaMethod("__eq", Lua_Eq),
        };
        // Each LuaField pairs a getter with a setter. Names registered with a null setter get no
        // write callback from this table: UP, DOWN, LEFT, RIGHT, Scale, exp, state, body, level,
        // lifeMax, hurtAll, rotAngle, game, battleObj, sword and credit. Some names differ only by
        // prefix and have separate accessors with their own rules. For example, mState is writable
        // here while state is not, and mGame is writable while game is not.
        LuaField[] fields = new LuaField[]{
        new LuaField("mSkills", get_mSkills, set_mSkills),
        new LuaField("mAtkBonusRel", get_mAtkBonusRel, set_mAtkBonusRel),
        new LuaField("mSpinBonusRel", get_mSpinBonusRel, set_mSpinBonusRel),
        new LuaField("mAtkBonusAbs", get_mAtkBonusAbs, set_mAtkBonusAbs),
        new LuaField("isCritical", get_isCritical, set_isCritical),
        new LuaField("mAtkCriticalFactor", get_mAtkCriticalFactor, set_mAtkCriticalFactor),
        new LuaField("isCriticalValid", get_isCriticalValid, set_isCriticalValid),
        new LuaField("isDodge", get_isDodge, set_isDodge),
        new LuaField("isHit", get_isHit, set_isHit),
        new LuaField("mNotOperateTime", get_mNotOperateTime, set_mNotOperateTime),
        new LuaField("mDashConsume", get_mDashConsume, set_mDashConsume),
        new LuaField("mDashHarm", get_mDashHarm, set_mDashHarm),
        new LuaField("mTimeElapsed", get_mTimeElapsed, set_mTimeElapsed),
        new LuaField("mEffectList", get_mEffectList, set_mEffectList),
        new LuaField("isShowSwordGizmos", get_isShowSwordGizmos, set_isShowSwordGizmos),
        new LuaField("mConfig", get_mConfig, set_mConfig),
        new LuaField("mCurrentDirection", get_mCurrentDirection, set_mCurrentDirection),
        new LuaField("isRunning", get_isRunning, set_isRunning),
        new LuaField("speedUpBuff", get_speedUpBuff, set_speedUpBuff),
        new LuaField("UP", get_UP, null),
        new LuaField("DOWN", get_DOWN, null),
        new LuaField("LEFT", get_LEFT, null),
        new LuaField("RIGHT", get_RIGHT, null),
        new LuaField("arrow", get_arrow, set_arrow),
        new LuaField("gam", get_gam, set_gam),
        new LuaField("moveEffect1", get_moveEffect1, set_moveEffect1),
        new LuaField("moveEffect2", get_moveEffect2, set_moveEffect2),
        new LuaField("isPlayer", get_isPlayer, set_isPlayer),
        new LuaField("_obj", get__obj, set__obj),
        new LuaField("mHeroObjects", get_mHeroObjects, set_mHeroObjects),
        new LuaField("speed", get_speed, set_speed),
        new LuaField("mass", get_mass, set_mass),
        new LuaField("radius", get_radius, set_radius),
        new LuaField("swordLength", get_swordLength, set_swordLength),
        new LuaField("swordWidth", get_swordWidth, set_swordWidth),
        new LuaField("drag", get_drag, set_drag),
        new LuaField("restitution", get_restitution, set_restitution),
        new LuaField("mState", get_mState, set_mState),
        new LuaField("mMaxHp", get_mMaxHp, set_mMaxHp),
        new LuaField("mHarm", get_mHarm, set_mHarm),
        new LuaField("mGame", get_mGame, set_mGame),
        new LuaField("_heroctrl", get__heroctrl, set__heroctrl),
        new LuaField("nearstinGrassPlayer", get_nearstinGrassPlayer, set_nearstinGrassPlayer),
        new LuaField("nearGrassBox", get_nearGrassBox, set_nearGrassBox),
        new LuaField("currGrassIdx", get_currGrassIdx, set_currGrassIdx),
        new LuaField("mBlockHarm", get_mBlockHarm, set_mBlockHarm),
        new LuaField("mBlockKnockDown", get_mBlockKnockDown, set_mBlockKnockDown),
        new LuaField("Scale", get_Scale, null),
        new LuaField("exp", get_exp, null),
        new LuaField("state", get_state, null),
        new LuaField("UID", get_UID, set_UID),
        new LuaField("body", get_body, null),
        new LuaField("level", get_level, null),
        new LuaField("rage", get_rage, set_rage),
        new LuaField("life", get_life, set_life),
        new LuaField("lifeMax", get_lifeMax, null),
        new LuaField("harmAll", get_harmAll, set_harmAll),
        new LuaField("hurtAll", get_hurtAll, null),
        new LuaField("killAll", get_killAll, set_killAll),
        new LuaField("rotAngle", get_rotAngle, null),
        new LuaField("game", get_game, null),
        new LuaField("enableInput", get_enableInput, set_enableInput),
        new LuaField("battleObj", get_battleObj, null),
        new LuaField("sword", get_sword, null),
        new LuaField("credit", get_credit, null),
        };

        // The last argument registers peldevio.SignalObserver as the base type, so members exposed for
        // that type remain reachable from an ObjBehavior.
        LuaScriptMgr.RegisterLib(L, "peldevio.toywar.ObjBehavior", typeof(peldevio.toywar.ObjBehavior), regs, fields, typeof(peldevio.SignalObserver));
    }

    /// <summary>
    /// Constructor entry behind the script name New. ObjBehavior instances therefore reach scripts
    /// only as values that C# code has already pushed.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _Createneo_toywar_ObjBehavior(IntPtr L) {
        // luaL_error raises a Lua error carrying this message. Under the Lua C API it does not
        // return normally, so a script that calls New stops at this point.
        LuaDLL.luaL_error(L, "peldevio.toywar.ObjBehavior class does not have a constructor function");
        // Every path of an int-returning C# method needs a value; this return reports zero
        // results.
        return 0;
    }

    /// <summary>
    /// Reads nothing from the stack, so it gives the same answer whether it is called with a
    /// receiver, on the class table, or with no arguments.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L) {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    /// <summary>
    /// Getter for mSkills, and the shape every instance getter below repeats. It fetches the
    /// receiver from slot 1, turns a null receiver into a Lua error, then pushes the field and
    /// returns 1. From one getter to the next, only the field read, the two message strings and the
    /// push call change.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_mSkills(IntPtr L) {
        // GetLuaObject maps slot 1 to the C# object behind it. The cast on the next line yields
        // null when that object is null. It throws InvalidCastException when slot 1 maps to some
        // other C# type.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        // This check must come before the field read at the push. Reading a member through a null
        // reference would throw a NullReferenceException instead of handing the script a Lua error
        // it can report.
        if (obj == null){
            // The message is chosen by the Lua type of slot 1, not by the C# object.
            LuaTypes types = LuaDLL.lua_type(L, 1);

            // A table in slot 1 gives the unknown-member message; nil, numbers, strings and any
            // other non-table value give the nil-index message. For example, reading mSkills from
            // a script variable that holds nil lands in the else branch.
            if (types == LuaTypes.LUA_TTABLE) {
               LuaDLL.luaL_error(L, "unknown member name mSkills");
            }
            else {
               LuaDLL.luaL_error(L, "attempt to index mSkills on a nil value");
            }
        }

        // List<Skill> goes out through PushObject, the same call used for the other list and
        // dictionary fields in this class. If the field's type changes, the push call must be kept
        // matched to the new type.
        LuaScriptMgr.PushObject(L, obj.mSkills);
        // One value was pushed, so one is reported; a mismatch would shift the values Lua takes as
        // results.
        return 1;
    }

    /// <summary>
    /// Getter for mAtkBonusRel. It is a FixedMath.Fix32, so it is pushed with PushValue, as are the
    /// other Fix32 fields in this class.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_mAtkBonusRel(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null){
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
               LuaDLL.luaL_error(L, "unknown member name mAtkBonusRel");
            }
            else {
               LuaDLL.luaL_error(L, "attempt to index mAtkBonusRel on a nil value");
            }
        }

        LuaScriptMgr.PushValue(L, obj.mAtkBonusRel);
        return 1;
    }

    /// <summary>
    /// Getter for mSpinBonusRel, a Fix32 pushed with PushValue. Its setter below expects a Fix32
    /// back at slot 3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_mSpinBonusRel(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null){
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
               LuaDLL.luaL_error(L, "unknown member name mSpinBonusRel");
            }
            else {
               LuaDLL.luaL_error(L, "attempt to index mSpinBonusRel on a nil value");
            }
        }

        LuaScriptMgr.PushValue(L, obj.mSpinBonusRel);
        return 1;
    }

    /// <summary>
    /// Getter for mAtkBonusAbs. It has the same receiver check and Fix32 push as mAtkBonusRel; only
    /// the field read differs.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_mAtkBonusAbs(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null){
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
               LuaDLL.luaL_error(L, "unknown member name mAtkBonusAbs");
            }
            else {
               LuaDLL.luaL_error(L, "attempt to index mAtkBonusAbs on a nil value");
            }
        }

        LuaScriptMgr.PushValue(L, obj.mAtkBonusAbs);
        return 1;
    }

    /// <summary>
    /// Getter for isCritical. Bool fields use the plain Push overload, which C# picks at compile
    /// time from the field's static type.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_isCritical(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null){
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
               LuaDLL.luaL_error(L, "unknown member name isCritical");
            }
            else {
               LuaDLL.luaL_error(L, "attempt to index isCritical on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.isCritical);
        return 1;
    }

    /// <summary>
    /// Getter for mAtkCriticalFactor, another Fix32 pushed with PushValue.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_mAtkCriticalFactor(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null){
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
               LuaDLL.luaL_error(L, "unknown member name mAtkCriticalFactor");
            }
            else {
               LuaDLL.luaL_error(L, "attempt to index mAtkCriticalFactor on a nil value");
            }
        }

        LuaScriptMgr.PushValue(L, obj.mAtkCriticalFactor);
        return 1;
    }

    /// <summary>
    /// Getter for isCriticalValid, a bool pushed through Push. Its message strings name
    /// isCriticalValid, so a script error points at this field rather than at isCritical.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_isCriticalValid(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null){
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
               LuaDLL.luaL_error(L, "unknown member name isCriticalValid");
            }
            else {
               LuaDLL.luaL_error(L, "attempt to index isCriticalValid on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.isCriticalValid);
        return 1;
    }

    /// <summary>
    /// Getter for isDodge, a bool pushed with Push after the usual slot 1 check.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_isDodge(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null){
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
               LuaDLL.luaL_error(L, "unknown member name isDodge");
            }
            else {
               LuaDLL.luaL_error(L, "attempt to index isDodge on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.isDodge);
        return 1;
    }

    /// <summary>
    /// Getter for isHit, with the same shape as isDodge.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_isHit(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null){
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
               LuaDLL.luaL_error(L, "unknown member name isHit");
            }
            else {
               LuaDLL.luaL_error(L, "attempt to index isHit on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.isHit);
        return 1;
    }

    /// <summary>
    /// Getter for mNotOperateTime, a Fix32 pushed with PushValue.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_mNotOperateTime(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null){
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
               LuaDLL.luaL_error(L, "unknown member name mNotOperateTime");
            }
            else {
               LuaDLL.luaL_error(L, "attempt to index mNotOperateTime on a nil value");
            }
        }

        LuaScriptMgr.PushValue(L, obj.mNotOperateTime);
        return 1;
    }

    /// <summary>
    /// Getter for mDashConsume, a Fix32 pushed with PushValue.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_mDashConsume(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null){
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
               LuaDLL.luaL_error(L, "unknown member name mDashConsume");
            }
            else {
               LuaDLL.luaL_error(L, "attempt to index mDashConsume on a nil value");
            }
        }

        LuaScriptMgr.PushValue(L, obj.mDashConsume);
        return 1;
    }

    /// <summary>
    /// Getter for mDashHarm, a Fix32 pushed with PushValue. mDashConsume and mDashHarm are separate
    /// members with separate accessors, so a change to one leaves the other alone.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_mDashHarm(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null){
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
               LuaDLL.luaL_error(L, "unknown member name mDashHarm");
            }
            else {
               LuaDLL.luaL_error(L, "attempt to index mDashHarm on a nil value");
            }
        }

        LuaScriptMgr.PushValue(L, obj.mDashHarm);
        return 1;
    }

    /// <summary>
    /// Getter for mTimeElapsed, a Fix32 pushed with PushValue.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_mTimeElapsed(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null){
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
               LuaDLL.luaL_error(L, "unknown member name mTimeElapsed");
            }
            else {
               LuaDLL.luaL_error(L, "attempt to index mTimeElapsed on a nil value");
            }
        }

        LuaScriptMgr.PushValue(L, obj.mTimeElapsed);
        return 1;
    }

    /// <summary>
    /// Getter for mEffectList, a Dictionary&lt;string, ResourceHandle&gt; pushed through
    /// PushObject. Its setter assigns a whole dictionary in one step, not single entries.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_mEffectList(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null){
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
               LuaDLL.luaL_error(L, "unknown member name mEffectList");
            }
            else {
               LuaDLL.luaL_error(L, "attempt to index mEffectList on a nil value");
            }
        }

        LuaScriptMgr.PushObject(L, obj.mEffectList);
        return 1;
    }

    /// <summary>
    /// Static getter. isShowSwordGizmos is read from the class, so slot 1 is never inspected and no
    /// null check applies. Any receiver, or the class table itself, reports the one shared flag.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_isShowSwordGizmos(IntPtr L) {
        LuaScriptMgr.Push(L, peldevio.toywar.ObjBehavior.isShowSwordGizmos);
        return 1;
    }

    /// <summary>
    /// Getter for mConfig, a Com.Game.Data.SysUnitsMainVo pushed with PushObject.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_mConfig(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null){
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
               LuaDLL.luaL_error(L, "unknown member name mConfig");
            }
            else {
               LuaDLL.luaL_error(L, "attempt to index mConfig on a nil value");
            }
        }

        LuaScriptMgr.PushObject(L, obj.mConfig);
        return 1;
    }

    /// <summary>
    /// Getter for mCurrentDirection, a FixedMath.Vector2F. Like the Fix32 fields it goes out
    /// through PushValue, and its setter reads a Vector2F back through GetNetObject.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_mCurrentDirection(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null){
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
               LuaDLL.luaL_error(L, "unknown member name mCurrentDirection");
            }
            else {
               LuaDLL.luaL_error(L, "attempt to index mCurrentDirection on a nil value");
            }
        }

        LuaScriptMgr.PushValue(L, obj.mCurrentDirection);
        return 1;
    }

    /// <summary>
    /// Getter for isRunning, a bool pushed with Push.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_isRunning(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null){
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
               LuaDLL.luaL_error(L, "unknown member name isRunning");
            }
            else {
               LuaDLL.luaL_error(L, "attempt to index isRunning on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.isRunning);
        return 1;
    }

    /// <summary>
    /// Getter for speedUpBuff, pushed with Push. Its setter stores the value through an int cast of
    /// a Lua number.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_speedUpBuff(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null){
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
               LuaDLL.luaL_error(L, "unknown member name speedUpBuff");
            }
            else {
               LuaDLL.luaL_error(L, "attempt to index speedUpBuff on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.speedUpBuff);
        return 1;
    }

    /// <summary>
    /// Static getter for UP, read from the class with no receiver check. Register gives UP no
    /// setter, and likewise DOWN, LEFT and RIGHT.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_UP(IntPtr L) {
        LuaScriptMgr.Push(L, peldevio.toywar.ObjBehavior.UP);
        return 1;
    }

    /// <summary>
    /// Static getter for DOWN, with the same shape as UP.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_DOWN(IntPtr L) {
        LuaScriptMgr.Push(L, peldevio.toywar.ObjBehavior.DOWN);
        return 1;
    }

    /// <summary>
    /// Static getter for LEFT, with the same shape as UP.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_LEFT(IntPtr L) {
        LuaScriptMgr.Push(L, peldevio.toywar.ObjBehavior.LEFT);
        return 1;
    }

    /// <summary>
    /// Static getter for RIGHT, with the same shape as UP.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_RIGHT(IntPtr L) {
        LuaScriptMgr.Push(L, peldevio.toywar.ObjBehavior.RIGHT);
        return 1;
    }

    /// <summary>
    /// Getter for arrow, a UnityEngine.GameObject pushed with Push. Its setter fetches the value
    /// through GetUnityObject rather than GetNetObject.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_arrow(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null){
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
               LuaDLL.luaL_error(L, "unknown member name arrow");
            }
            else {
               LuaDLL.luaL_error(L, "attempt to index arrow on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.arrow);
        return 1;
    }

    /// <summary>
    /// Getter for gam, a State_gaming pushed through PushObject.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_gam(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null){
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
               LuaDLL.luaL_error(L, "unknown member name gam");
            }
            else {
               LuaDLL.luaL_error(L, "attempt to index gam on a nil value");
            }
        }

        LuaScriptMgr.PushObject(L, obj.gam);
        return 1;
    }

    /// <summary>
    /// Getter for moveEffect1, a UnityEngine.ParticleSystem pushed through Push.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_moveEffect1(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null){
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
               LuaDLL.luaL_error(L, "unknown member name moveEffect1");
            }
            else {
               LuaDLL.luaL_error(L, "attempt to index moveEffect1 on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.moveEffect1);
        return 1;
    }

    /// <summary>
    /// Getter for moveEffect2, the same as moveEffect1 but with its own field and messages.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_moveEffect2(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null){
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
               LuaDLL.luaL_error(L, "unknown member name moveEffect2");
            }
            else {
               LuaDLL.luaL_error(L, "attempt to index moveEffect2 on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.moveEffect2);
        return 1;
    }

    /// <summary>
    /// Getter for isPlayer, a bool pushed with Push.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_isPlayer(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null){
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
               LuaDLL.luaL_error(L, "unknown member name isPlayer");
            }
            else {
               LuaDLL.luaL_error(L, "attempt to index isPlayer on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.isPlayer);
        return 1;
    }

    /// <summary>
    /// Getter for _obj, a peldevio.toywar.HeroModel pushed through PushObject. HeroModel is also
    /// the first argument that Init, createModel, InstLifeBar and createWeapon take.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get__obj(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null){
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
               LuaDLL.luaL_error(L, "unknown member name _obj");
            }
            else {
               LuaDLL.luaL_error(L, "attempt to index _obj on a nil value");
            }
        }

        LuaScriptMgr.PushObject(L, obj._obj);
        return 1;
    }

    /// <summary>
    /// Getter for mHeroObjects, a List of ObjBehavior pushed through PushObject.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_mHeroObjects(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null){
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
               LuaDLL.luaL_error(L, "unknown member name mHeroObjects");
            }
            else {
               LuaDLL.luaL_error(L, "attempt to index mHeroObjects on a nil value");
            }
        }

        LuaScriptMgr.PushObject(L, obj.mHeroObjects);
        return 1;
    }

    /// <summary>
    /// Getter for speed, a Fix32 pushed with PushValue.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_speed(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null){
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
               LuaDLL.luaL_error(L, "unknown member name speed");
            }
            else {
               LuaDLL.luaL_error(L, "attempt to index speed on a nil value");
            }
        }

        LuaScriptMgr.PushValue(L, obj.speed);
        return 1;
    }

    /// <summary>
    /// Getter for mass, a Fix32 pushed with PushValue.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_mass(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null){
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
               LuaDLL.luaL_error(L, "unknown member name mass");
            }
            else {
               LuaDLL.luaL_error(L, "attempt to index mass on a nil value");
            }
        }

        LuaScriptMgr.PushValue(L, obj.mass);
        return 1;
    }

    /// <summary>
    /// Getter for radius, a Fix32 pushed with PushValue.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_radius(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null){
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
               LuaDLL.luaL_error(L, "unknown member name radius");
            }
            else {
               LuaDLL.luaL_error(L, "attempt to index radius on a nil value");
            }
        }

        LuaScriptMgr.PushValue(L, obj.radius);
        return 1;
    }

    /// <summary>
    /// Getter for swordLength, a Fix32 pushed with PushValue.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_swordLength(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null){
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
               LuaDLL.luaL_error(L, "unknown member name swordLength");
            }
            else {
               LuaDLL.luaL_error(L, "attempt to index swordLength on a nil value");
            }
        }

        LuaScriptMgr.PushValue(L, obj.swordLength);
        return 1;
    }

    /// <summary>
    /// Getter for swordWidth, a Fix32 pushed with PushValue.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_swordWidth(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null){
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
               LuaDLL.luaL_error(L, "unknown member name swordWidth");
            }
            else {
               LuaDLL.luaL_error(L, "attempt to index swordWidth on a nil value");
            }
        }

        LuaScriptMgr.PushValue(L, obj.swordWidth);
        return 1;
    }

    /// <summary>
    /// Getter for drag, a Fix32 pushed with PushValue.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_drag(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null){
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
               LuaDLL.luaL_error(L, "unknown member name drag");
            }
            else {
               LuaDLL.luaL_error(L, "attempt to index drag on a nil value");
            }
        }

        LuaScriptMgr.PushValue(L, obj.drag);
        return 1;
    }

    /// <summary>
    /// Getter for restitution, a Fix32 pushed with PushValue.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_restitution(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null){
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
               LuaDLL.luaL_error(L, "unknown member name restitution");
            }
            else {
               LuaDLL.luaL_error(L, "attempt to index restitution on a nil value");
            }
        }

        LuaScriptMgr.PushValue(L, obj.restitution);
        return 1;
    }

    /// <summary>
    /// Getter for mState, an ObjBehavior.EState pushed with Push. The value can be written through
    /// set_mState or the ChangeState wrapper, and both read it with GetNetObject.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_mState(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null){
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
               LuaDLL.luaL_error(L, "unknown member name mState");
            }
            else {
               LuaDLL.luaL_error(L, "attempt to index mState on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.mState);
        return 1;
    }

    /// <summary>
    /// Getter for mMaxHp, a Fix32 pushed with PushValue. The read-only lifeMax name has a separate
    /// getter of its own.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_mMaxHp(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null){
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
               LuaDLL.luaL_error(L, "unknown member name mMaxHp");
            }
            else {
               LuaDLL.luaL_error(L, "attempt to index mMaxHp on a nil value");
            }
        }

        LuaScriptMgr.PushValue(L, obj.mMaxHp);
        return 1;
    }

    /// <summary>
    /// Getter for mHarm, a Fix32 pushed with PushValue.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_mHarm(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null){
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
               LuaDLL.luaL_error(L, "unknown member name mHarm");
            }
            else {
               LuaDLL.luaL_error(L, "attempt to index mHarm on a nil value");
            }
        }

        LuaScriptMgr.PushValue(L, obj.mHarm);
        return 1;
    }

    /// <summary>
    /// Getter for mGame, an IGameMode pushed with PushObject. Unlike the read-only game name, mGame
    /// has a setter.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_mGame(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null){
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
               LuaDLL.luaL_error(L, "unknown member name mGame");
            }
            else {
               LuaDLL.luaL_error(L, "attempt to index mGame on a nil value");
            }
        }

        LuaScriptMgr.PushObject(L, obj.mGame);
        return 1;
    }

    /// <summary>
    /// Getter for _heroctrl, of type heroctrl, pushed through Push.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get__heroctrl(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null){
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
               LuaDLL.luaL_error(L, "unknown member name _heroctrl");
            }
            else {
               LuaDLL.luaL_error(L, "attempt to index _heroctrl on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj._heroctrl);
        return 1;
    }

    /// <summary>
    /// Getter for nearstinGrassPlayer, a List of ObjBehavior pushed with PushObject.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_nearstinGrassPlayer(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null){
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
               LuaDLL.luaL_error(L, "unknown member name nearstinGrassPlayer");
            }
            else {
               LuaDLL.luaL_error(L, "attempt to index nearstinGrassPlayer on a nil value");
            }
        }

        LuaScriptMgr.PushObject(L, obj.nearstinGrassPlayer);
        return 1;
    }

    /// <summary>
    /// Getter for nearGrassBox, a List of GrassBoxComponent pushed with PushObject.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_nearGrassBox(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null){
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
               LuaDLL.luaL_error(L, "unknown member name nearGrassBox");
            }
            else {
               LuaDLL.luaL_error(L, "attempt to index nearGrassBox on a nil value");
            }
        }

        LuaScriptMgr.PushObject(L, obj.nearGrassBox);
        return 1;
    }

    /// <summary>
    /// Getter for currGrassIdx, an int pushed through Push.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_currGrassIdx(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null){
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
               LuaDLL.luaL_error(L, "unknown member name currGrassIdx");
            }
            else {
               LuaDLL.luaL_error(L, "attempt to index currGrassIdx on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.currGrassIdx);
        return 1;
    }

    /// <summary>
    /// Getter for mBlockHarm, a bool pushed with Push.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_mBlockHarm(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null){
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
               LuaDLL.luaL_error(L, "unknown member name mBlockHarm");
            }
            else {
               LuaDLL.luaL_error(L, "attempt to index mBlockHarm on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.mBlockHarm);
        return 1;
    }

    /// <summary>
    /// Getter for mBlockKnockDown, a bool pushed with Push.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_mBlockKnockDown(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null){
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
               LuaDLL.luaL_error(L, "unknown member name mBlockKnockDown");
            }
            else {
               LuaDLL.luaL_error(L, "attempt to index mBlockKnockDown on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.mBlockKnockDown);
        return 1;
    }

    /// <summary>
    /// Getter for Scale, pushed with PushValue. Register gives Scale no setter.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Scale(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null){
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
               LuaDLL.luaL_error(L, "unknown member name Scale");
            }
            else {
               LuaDLL.luaL_error(L, "attempt to index Scale on a nil value");
            }
        }

        LuaScriptMgr.PushValue(L, obj.Scale);
        return 1;
    }

    /// <summary>
    /// Getter for exp, pushed with PushValue. It is read-only in the field table; AddExp is a
    /// separate method wrapper.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_exp(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null){
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
               LuaDLL.luaL_error(L, "unknown member name exp");
            }
            else {
               LuaDLL.luaL_error(L, "attempt to index exp on a nil value");
            }
        }

        LuaScriptMgr.PushValue(L, obj.exp);
        return 1;
    }

    /// <summary>
    /// Getter for state, pushed with PushObject and read-only. It is a different member from
    /// mState, which is pushed with Push and has a setter.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_state(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null){
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
               LuaDLL.luaL_error(L, "unknown member name state");
            }
            else {
               LuaDLL.luaL_error(L, "attempt to index state on a nil value");
            }
        }

        LuaScriptMgr.PushObject(L, obj.state);
        return 1;
    }

    /// <summary>
    /// Getter for UID, pushed through Push. Its setter accepts a Lua number and truncates it to
    /// int.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_UID(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null){
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
               LuaDLL.luaL_error(L, "unknown member name UID");
            }
            else {
               LuaDLL.luaL_error(L, "attempt to index UID on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.UID);
        return 1;
    }

    /// <summary>
    /// Getter for body, read-only, pushed through PushObject.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_body(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null){
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
               LuaDLL.luaL_error(L, "unknown member name body");
            }
            else {
               LuaDLL.luaL_error(L, "attempt to index body on a nil value");
            }
        }

        LuaScriptMgr.PushObject(L, obj.body);
        return 1;
    }

    /// <summary>
    /// Getter for level, read-only, pushed through Push.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_level(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null){
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
               LuaDLL.luaL_error(L, "unknown member name level");
            }
            else {
               LuaDLL.luaL_error(L, "attempt to index level on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.level);
        return 1;
    }

    /// <summary>
    /// Getter for rage, a Fix32 pushed with PushValue; it is writable through set_rage.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_rage(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null){
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
               LuaDLL.luaL_error(L, "unknown member name rage");
            }
            else {
               LuaDLL.luaL_error(L, "attempt to index rage on a nil value");
            }
        }

        LuaScriptMgr.PushValue(L, obj.rage);
        return 1;
    }

    /// <summary>
    /// Getter for life, a Fix32 pushed with PushValue; it is writable through set_life.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_life(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null){
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
               LuaDLL.luaL_error(L, "unknown member name life");
            }
            else {
               LuaDLL.luaL_error(L, "attempt to index life on a nil value");
            }
        }

        LuaScriptMgr.PushValue(L, obj.life);
        return 1;
    }

    /// <summary>
    /// Getter for lifeMax, read-only, pushed with PushValue. GetLifeMax is a separate method
    /// wrapper that takes an int argument.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_lifeMax(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null){
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
               LuaDLL.luaL_error(L, "unknown member name lifeMax");
            }
            else {
               LuaDLL.luaL_error(L, "attempt to index lifeMax on a nil value");
            }
        }

        LuaScriptMgr.PushValue(L, obj.lifeMax);
        return 1;
    }

    /// <summary>
    /// Getter for harmAll, pushed with PushValue; it has a setter.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_harmAll(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null){
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
               LuaDLL.luaL_error(L, "unknown member name harmAll");
            }
            else {
               LuaDLL.luaL_error(L, "attempt to index harmAll on a nil value");
            }
        }

        LuaScriptMgr.PushValue(L, obj.harmAll);
        return 1;
    }

    /// <summary>
    /// Getter for hurtAll, pushed with PushValue; it has no setter, unlike harmAll.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_hurtAll(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null){
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
               LuaDLL.luaL_error(L, "unknown member name hurtAll");
            }
            else {
               LuaDLL.luaL_error(L, "attempt to index hurtAll on a nil value");
            }
        }

        LuaScriptMgr.PushValue(L, obj.hurtAll);
        return 1;
    }

    /// <summary>
    /// Getter for killAll, pushed through Push. Its setter truncates a Lua number to int.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_killAll(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null){
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
               LuaDLL.luaL_error(L, "unknown member name killAll");
            }
            else {
               LuaDLL.luaL_error(L, "attempt to index killAll on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.killAll);
        return 1;
    }

    /// <summary>
    /// Getter for rotAngle, read-only, pushed with PushValue.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_rotAngle(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null){
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
               LuaDLL.luaL_error(L, "unknown member name rotAngle");
            }
            else {
               LuaDLL.luaL_error(L, "attempt to index rotAngle on a nil value");
            }
        }

        LuaScriptMgr.PushValue(L, obj.rotAngle);
        return 1;
    }

    /// <summary>
    /// Getter for game, read-only, pushed with PushObject.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_game(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null){
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
               LuaDLL.luaL_error(L, "unknown member name game");
            }
            else {
               LuaDLL.luaL_error(L, "attempt to index game on a nil value");
            }
        }

        LuaScriptMgr.PushObject(L, obj.game);
        return 1;
    }

    /// <summary>
    /// Getter for enableInput, a bool pushed with Push.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_enableInput(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null){
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
               LuaDLL.luaL_error(L, "unknown member name enableInput");
            }
            else {
               LuaDLL.luaL_error(L, "attempt to index enableInput on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.enableInput);
        return 1;
    }

    /// <summary>
    /// Getter for battleObj, read-only, pushed with PushObject.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_battleObj(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null){
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
               LuaDLL.luaL_error(L, "unknown member name battleObj");
            }
            else {
               LuaDLL.luaL_error(L, "attempt to index battleObj on a nil value");
            }
        }

        LuaScriptMgr.PushObject(L, obj.battleObj);
        return 1;
    }

    /// <summary>
    /// Getter for sword, read-only, pushed with PushObject.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_sword(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null){
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
               LuaDLL.luaL_error(L, "unknown member name sword");
            }
            else {
               LuaDLL.luaL_error(L, "attempt to index sword on a nil value");
            }
        }

        LuaScriptMgr.PushObject(L, obj.sword);
        return 1;
    }

    /// <summary>
    /// Getter for credit, read-only, pushed with Push. It is the last getter listed in the field
    /// table.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_credit(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null){
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
               LuaDLL.luaL_error(L, "unknown member name credit");
            }
            else {
               LuaDLL.luaL_error(L, "attempt to index credit on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.credit);
        return 1;
    }

    /// <summary>
    /// Setter for mSkills, and the shape every instance setter below repeats. The receiver is at
    /// slot 1, slot 2 is never read, and the new value is taken from slot 3. It returns 0 because
    /// an assignment hands no results back to Lua.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_mSkills(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        // This null guard runs before the assignment for the same reason as in the getters:
        // writing a member through a null receiver would throw instead of raising a Lua error.
        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name mSkills");
            }
            else {
                LuaDLL.luaL_error(L, "attempt to index mSkills on a nil value");
            }
        }

        // A cast from object does no conversion of its own. GetNetObject must yield a List<Skill>,
        // or this cast throws InvalidCastException.
        obj.mSkills = (System.Collections.Generic.List<Skill>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<Skill>));
        return 0;
    }

    /// <summary>
    /// Setter for mAtkBonusRel, which assigns a Fix32 taken from slot 3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_mAtkBonusRel(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name mAtkBonusRel");
            }
            else {
                LuaDLL.luaL_error(L, "attempt to index mAtkBonusRel on a nil value");
            }
        }

        // Unlike the int setters, there is no numeric cast here: the object from GetNetObject is
        // cast straight to Fix32. Any conversion from a Lua number therefore has to happen inside
        // GetNetObject.
        obj.mAtkBonusRel = (FixedMath.Fix32)LuaScriptMgr.GetNetObject(L, 3, typeof(FixedMath.Fix32));
        return 0;
    }

    /// <summary>
    /// Setter for mSpinBonusRel; it takes a Fix32 from slot 3 with the same cast.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_mSpinBonusRel(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name mSpinBonusRel");
            }
            else {
                LuaDLL.luaL_error(L, "attempt to index mSpinBonusRel on a nil value");
            }
        }

        obj.mSpinBonusRel = (FixedMath.Fix32)LuaScriptMgr.GetNetObject(L, 3, typeof(FixedMath.Fix32));
        return 0;
    }

    /// <summary>
    /// Setter for mAtkBonusAbs; it takes a Fix32 from slot 3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_mAtkBonusAbs(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name mAtkBonusAbs");
            }
            else {
                LuaDLL.luaL_error(L, "attempt to index mAtkBonusAbs on a nil value");
            }
        }

        obj.mAtkBonusAbs = (FixedMath.Fix32)LuaScriptMgr.GetNetObject(L, 3, typeof(FixedMath.Fix32));
        return 0;
    }

    /// <summary>
    /// Setter for isCritical; it reads a bool from slot 3 with GetBoolean.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_isCritical(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name isCritical");
            }
            else {
                LuaDLL.luaL_error(L, "attempt to index isCritical on a nil value");
            }
        }

        obj.isCritical = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    /// <summary>
    /// Setter for mAtkCriticalFactor; it takes a Fix32 from slot 3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_mAtkCriticalFactor(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name mAtkCriticalFactor");
            }
            else {
                LuaDLL.luaL_error(L, "attempt to index mAtkCriticalFactor on a nil value");
            }
        }

        obj.mAtkCriticalFactor = (FixedMath.Fix32)LuaScriptMgr.GetNetObject(L, 3, typeof(FixedMath.Fix32));
        return 0;
    }

    /// <summary>
    /// Setter for isCriticalValid; it reads a bool from slot 3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_isCriticalValid(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name isCriticalValid");
            }
            else {
                LuaDLL.luaL_error(L, "attempt to index isCriticalValid on a nil value");
            }
        }

        obj.isCriticalValid = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    /// <summary>
    /// Setter for isDodge; it reads a bool from slot 3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_isDodge(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name isDodge");
            }
            else {
                LuaDLL.luaL_error(L, "attempt to index isDodge on a nil value");
            }
        }

        obj.isDodge = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    /// <summary>
    /// Setter for isHit; it reads a bool from slot 3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_isHit(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name isHit");
            }
            else {
                LuaDLL.luaL_error(L, "attempt to index isHit on a nil value");
            }
        }

        obj.isHit = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    /// <summary>
    /// Setter for mNotOperateTime; it takes a Fix32 from slot 3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_mNotOperateTime(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name mNotOperateTime");
            }
            else {
                LuaDLL.luaL_error(L, "attempt to index mNotOperateTime on a nil value");
            }
        }

        obj.mNotOperateTime = (FixedMath.Fix32)LuaScriptMgr.GetNetObject(L, 3, typeof(FixedMath.Fix32));
        return 0;
    }

    /// <summary>
    /// Setter for mDashConsume; it takes a Fix32 from slot 3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_mDashConsume(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name mDashConsume");
            }
            else {
                LuaDLL.luaL_error(L, "attempt to index mDashConsume on a nil value");
            }
        }

        obj.mDashConsume = (FixedMath.Fix32)LuaScriptMgr.GetNetObject(L, 3, typeof(FixedMath.Fix32));
        return 0;
    }

    /// <summary>
    /// Setter for mDashHarm; it takes a Fix32 from slot 3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_mDashHarm(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name mDashHarm");
            }
            else {
                LuaDLL.luaL_error(L, "attempt to index mDashHarm on a nil value");
            }
        }

        obj.mDashHarm = (FixedMath.Fix32)LuaScriptMgr.GetNetObject(L, 3, typeof(FixedMath.Fix32));
        return 0;
    }

    /// <summary>
    /// Setter for mTimeElapsed; it takes a Fix32 from slot 3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_mTimeElapsed(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name mTimeElapsed");
            }
            else {
                LuaDLL.luaL_error(L, "attempt to index mTimeElapsed on a nil value");
            }
        }

        obj.mTimeElapsed = (FixedMath.Fix32)LuaScriptMgr.GetNetObject(L, 3, typeof(FixedMath.Fix32));
        return 0;
    }

    /// <summary>
    /// Setter for mEffectList. GetNetObject must return a Dictionary&lt;string, ResourceHandle&gt;
    /// for slot 3, and one assignment sets the member.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_mEffectList(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name mEffectList");
            }
            else {
                LuaDLL.luaL_error(L, "attempt to index mEffectList on a nil value");
            }
        }

        obj.mEffectList = (System.Collections.Generic.Dictionary<string, ResourceHandle>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<string, ResourceHandle>));
        return 0;
    }

    /// <summary>
    /// Static setter. Slot 1 is never looked at, so assigning isShowSwordGizmos through any
    /// instance or through the class table changes the single flag that get_isShowSwordGizmos
    /// reads. The value still comes from slot 3, so the stack layout matches the instance setters.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_isShowSwordGizmos(IntPtr L) {
        peldevio.toywar.ObjBehavior.isShowSwordGizmos = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    /// <summary>
    /// Setter for mConfig; the value at slot 3 must come back as a SysUnitsMainVo.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_mConfig(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name mConfig");
            }
            else {
                LuaDLL.luaL_error(L, "attempt to index mConfig on a nil value");
            }
        }

        obj.mConfig = (Com.Game.Data.SysUnitsMainVo)LuaScriptMgr.GetNetObject(L, 3, typeof(Com.Game.Data.SysUnitsMainVo));
        return 0;
    }

    /// <summary>
    /// Setter for mCurrentDirection. Slot 3 must yield a FixedMath.Vector2F, the same type that
    /// Dash and doTransform take.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_mCurrentDirection(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name mCurrentDirection");
            }
            else {
                LuaDLL.luaL_error(L, "attempt to index mCurrentDirection on a nil value");
            }
        }

        obj.mCurrentDirection = (FixedMath.Vector2F)LuaScriptMgr.GetNetObject(L, 3, typeof(FixedMath.Vector2F));
        return 0;
    }

    /// <summary>
    /// Setter for isRunning; it reads a bool from slot 3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_isRunning(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name isRunning");
            }
            else {
                LuaDLL.luaL_error(L, "attempt to index isRunning on a nil value");
            }
        }

        obj.isRunning = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    /// <summary>
    /// Setter for speedUpBuff.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_speedUpBuff(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name speedUpBuff");
            }
            else {
                LuaDLL.luaL_error(L, "attempt to index speedUpBuff on a nil value");
            }
        }

        // The int cast truncates the Lua number toward zero, so 2.9 stores 2 and -2.9 stores -2.
        // The setters for currGrassIdx, UID and killAll below narrow their values the same way.
        obj.speedUpBuff = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    /// <summary>
    /// Setter for arrow. It fetches the GameObject with GetUnityObject instead of GetNetObject, as
    /// the moveEffect1, moveEffect2 and _heroctrl setters also do.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_arrow(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name arrow");
            }
            else {
                LuaDLL.luaL_error(L, "attempt to index arrow on a nil value");
            }
        }

        obj.arrow = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject));
        return 0;
    }

    /// <summary>
    /// Setter for gam; slot 3 must yield a State_gaming.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_gam(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name gam");
            }
            else {
                LuaDLL.luaL_error(L, "attempt to index gam on a nil value");
            }
        }

        obj.gam = (State_gaming)LuaScriptMgr.GetNetObject(L, 3, typeof(State_gaming));
        return 0;
    }

    /// <summary>
    /// Setter for moveEffect1; it fetches a ParticleSystem through GetUnityObject.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_moveEffect1(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name moveEffect1");
            }
            else {
                LuaDLL.luaL_error(L, "attempt to index moveEffect1 on a nil value");
            }
        }

        obj.moveEffect1 = (UnityEngine.ParticleSystem)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.ParticleSystem));
        return 0;
    }

    /// <summary>
    /// Setter for moveEffect2, the same as moveEffect1 but for the second field.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_moveEffect2(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name moveEffect2");
            }
            else {
                LuaDLL.luaL_error(L, "attempt to index moveEffect2 on a nil value");
            }
        }

        obj.moveEffect2 = (UnityEngine.ParticleSystem)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.ParticleSystem));
        return 0;
    }

    /// <summary>
    /// Setter for isPlayer; it reads a bool from slot 3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_isPlayer(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name isPlayer");
            }
            else {
                LuaDLL.luaL_error(L, "attempt to index isPlayer on a nil value");
            }
        }

        obj.isPlayer = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    /// <summary>
    /// Setter for _obj; slot 3 must yield a HeroModel.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set__obj(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name _obj");
            }
            else {
                LuaDLL.luaL_error(L, "attempt to index _obj on a nil value");
            }
        }

        obj._obj = (peldevio.toywar.HeroModel)LuaScriptMgr.GetNetObject(L, 3, typeof(peldevio.toywar.HeroModel));
        return 0;
    }

    /// <summary>
    /// Setter for mHeroObjects. Slot 3 must yield a List of ObjBehavior, the same list type that
    /// nearstinGrassPlayer uses.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_mHeroObjects(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name mHeroObjects");
            }
            else {
                LuaDLL.luaL_error(L, "attempt to index mHeroObjects on a nil value");
            }
        }

        obj.mHeroObjects = (System.Collections.Generic.List<peldevio.toywar.ObjBehavior>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<peldevio.toywar.ObjBehavior>));
        return 0;
    }

    /// <summary>
    /// Setter for speed; it takes a Fix32 from slot 3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_speed(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name speed");
            }
            else {
                LuaDLL.luaL_error(L, "attempt to index speed on a nil value");
            }
        }

        obj.speed = (FixedMath.Fix32)LuaScriptMgr.GetNetObject(L, 3, typeof(FixedMath.Fix32));
        return 0;
    }

    /// <summary>
    /// Setter for mass; it takes a Fix32 from slot 3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_mass(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name mass");
            }
            else {
                LuaDLL.luaL_error(L, "attempt to index mass on a nil value");
            }
        }

        obj.mass = (FixedMath.Fix32)LuaScriptMgr.GetNetObject(L, 3, typeof(FixedMath.Fix32));
        return 0;
    }

    /// <summary>
    /// Setter for radius; it takes a Fix32 from slot 3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_radius(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name radius");
            }
            else {
                LuaDLL.luaL_error(L, "attempt to index radius on a nil value");
            }
        }

        obj.radius = (FixedMath.Fix32)LuaScriptMgr.GetNetObject(L, 3, typeof(FixedMath.Fix32));
        return 0;
    }

    /// <summary>
    /// Setter for swordLength; it takes a Fix32 from slot 3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_swordLength(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name swordLength");
            }
            else {
                LuaDLL.luaL_error(L, "attempt to index swordLength on a nil value");
            }
        }

        obj.swordLength = (FixedMath.Fix32)LuaScriptMgr.GetNetObject(L, 3, typeof(FixedMath.Fix32));
        return 0;
    }

    /// <summary>
    /// Setter for swordWidth; it takes a Fix32 from slot 3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_swordWidth(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name swordWidth");
            }
            else {
                LuaDLL.luaL_error(L, "attempt to index swordWidth on a nil value");
            }
        }

        obj.swordWidth = (FixedMath.Fix32)LuaScriptMgr.GetNetObject(L, 3, typeof(FixedMath.Fix32));
        return 0;
    }

    /// <summary>
    /// Setter for drag; it takes a Fix32 from slot 3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_drag(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name drag");
            }
            else {
                LuaDLL.luaL_error(L, "attempt to index drag on a nil value");
            }
        }

        obj.drag = (FixedMath.Fix32)LuaScriptMgr.GetNetObject(L, 3, typeof(FixedMath.Fix32));
        return 0;
    }

    /// <summary>
    /// Setter for restitution; it takes a Fix32 from slot 3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_restitution(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name restitution");
            }
            else {
                LuaDLL.luaL_error(L, "attempt to index restitution on a nil value");
            }
        }

        obj.restitution = (FixedMath.Fix32)LuaScriptMgr.GetNetObject(L, 3, typeof(FixedMath.Fix32));
        return 0;
    }

    /// <summary>
    /// Setter for mState. It reads the value through GetNetObject and a cast to ObjBehavior.EState,
    /// the same conversion ChangeState uses. This wrapper assigns mState and does not go through
    /// ChangeState.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_mState(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name mState");
            }
            else {
                LuaDLL.luaL_error(L, "attempt to index mState on a nil value");
            }
        }

        obj.mState = (peldevio.toywar.ObjBehavior.EState)LuaScriptMgr.GetNetObject(L, 3, typeof(peldevio.toywar.ObjBehavior.EState));
        return 0;
    }

    /// <summary>
    /// Setter for mMaxHp; it takes a Fix32 from slot 3. The separate lifeMax name has no setter.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_mMaxHp(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name mMaxHp");
            }
            else {
                LuaDLL.luaL_error(L, "attempt to index mMaxHp on a nil value");
            }
        }

        obj.mMaxHp = (FixedMath.Fix32)LuaScriptMgr.GetNetObject(L, 3, typeof(FixedMath.Fix32));
        return 0;
    }

    /// <summary>
    /// Setter for mHarm; it takes a Fix32 from slot 3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_mHarm(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name mHarm");
            }
            else {
                LuaDLL.luaL_error(L, "attempt to index mHarm on a nil value");
            }
        }

        obj.mHarm = (FixedMath.Fix32)LuaScriptMgr.GetNetObject(L, 3, typeof(FixedMath.Fix32));
        return 0;
    }

    /// <summary>
    /// Setter for mGame. Slot 3 must yield an IGameMode, the same type Init takes as its second
    /// argument.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_mGame(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name mGame");
            }
            else {
                LuaDLL.luaL_error(L, "attempt to index mGame on a nil value");
            }
        }

        obj.mGame = (IGameMode)LuaScriptMgr.GetNetObject(L, 3, typeof(IGameMode));
        return 0;
    }

    /// <summary>
    /// Setter for _heroctrl; it fetches the value through GetUnityObject and casts it to heroctrl.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set__heroctrl(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name _heroctrl");
            }
            else {
                LuaDLL.luaL_error(L, "attempt to index _heroctrl on a nil value");
            }
        }

        obj._heroctrl = (heroctrl)LuaScriptMgr.GetUnityObject(L, 3, typeof(heroctrl));
        return 0;
    }

    /// <summary>
    /// Setter for nearstinGrassPlayer; it takes a List of ObjBehavior from slot 3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_nearstinGrassPlayer(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name nearstinGrassPlayer");
            }
            else {
                LuaDLL.luaL_error(L, "attempt to index nearstinGrassPlayer on a nil value");
            }
        }

        obj.nearstinGrassPlayer = (System.Collections.Generic.List<peldevio.toywar.ObjBehavior>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<peldevio.toywar.ObjBehavior>));
        return 0;
    }

    /// <summary>
    /// Setter for nearGrassBox; it takes a List of GrassBoxComponent from slot 3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_nearGrassBox(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name nearGrassBox");
            }
            else {
                LuaDLL.luaL_error(L, "attempt to index nearGrassBox on a nil value");
            }
        }

        obj.nearGrassBox = (System.Collections.Generic.List<GrassBoxComponent>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<GrassBoxComponent>));
        return 0;
    }

    /// <summary>
    /// Setter for currGrassIdx; the Lua number is truncated by the int cast, as in speedUpBuff.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_currGrassIdx(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name currGrassIdx");
            }
            else {
                LuaDLL.luaL_error(L, "attempt to index currGrassIdx on a nil value");
            }
        }

        obj.currGrassIdx = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    /// <summary>
    /// Setter for mBlockHarm; it reads a bool from slot 3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_mBlockHarm(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name mBlockHarm");
            }
            else {
                LuaDLL.luaL_error(L, "attempt to index mBlockHarm on a nil value");
            }
        }

        obj.mBlockHarm = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    /// <summary>
    /// Setter for mBlockKnockDown; it reads a bool from slot 3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_mBlockKnockDown(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name mBlockKnockDown");
            }
            else {
                LuaDLL.luaL_error(L, "attempt to index mBlockKnockDown on a nil value");
            }
        }

        obj.mBlockKnockDown = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    /// <summary>
    /// Setter for UID. The int cast truncates, so a script assigning 7.5 stores 7.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_UID(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name UID");
            }
            else {
                LuaDLL.luaL_error(L, "attempt to index UID on a nil value");
            }
        }

        obj.UID = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    /// <summary>
    /// Setter for rage; it takes a Fix32 from slot 3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_rage(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name rage");
            }
            else {
                LuaDLL.luaL_error(L, "attempt to index rage on a nil value");
            }
        }

        obj.rage = (FixedMath.Fix32)LuaScriptMgr.GetNetObject(L, 3, typeof(FixedMath.Fix32));
        return 0;
    }

    /// <summary>
    /// Setter for life. This wrapper assigns the Fix32 from slot 3 as given and does not compare it
    /// with lifeMax.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_life(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name life");
            }
            else {
                LuaDLL.luaL_error(L, "attempt to index life on a nil value");
            }
        }

        obj.life = (FixedMath.Fix32)LuaScriptMgr.GetNetObject(L, 3, typeof(FixedMath.Fix32));
        return 0;
    }

    /// <summary>
    /// Setter for harmAll; it takes a Fix32 from slot 3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_harmAll(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name harmAll");
            }
            else {
                LuaDLL.luaL_error(L, "attempt to index harmAll on a nil value");
            }
        }

        obj.harmAll = (FixedMath.Fix32)LuaScriptMgr.GetNetObject(L, 3, typeof(FixedMath.Fix32));
        return 0;
    }

    /// <summary>
    /// Setter for killAll; the Lua number is narrowed by a truncating int cast.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_killAll(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name killAll");
            }
            else {
                LuaDLL.luaL_error(L, "attempt to index killAll on a nil value");
            }
        }

        obj.killAll = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    /// <summary>
    /// Setter for enableInput; it reads a bool from slot 3. It is the last setter in the field
    /// table.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_enableInput(IntPtr L) {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)o;

        if (obj == null) {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE) {
                LuaDLL.luaL_error(L, "unknown member name enableInput");
            }
            else {
                LuaDLL.luaL_error(L, "attempt to index enableInput on a nil value");
            }
        }

        obj.enableInput = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    /// <summary>
    /// Wrapper for canplayExpEff, and the shape the method wrappers below share. CheckArgsCount
    /// counts the receiver, so 1 here means a call of obj:canplayExpEff() with no further
    /// arguments. The bool result is the single value returned to Lua.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int canplayExpEff(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        // GetUnityObjectSelf takes the receiver from slot 1, using the same type name string that
        // Register gives the library. A script that calls with a dot instead of a colon leaves the
        // receiver out of slot 1.
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "peldevio.toywar.ObjBehavior");
        bool o = obj.canplayExpEff();
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    /// <summary>
    /// Wrapper for RemoveSkillById. It takes the receiver plus one string at slot 2 and pushes the
    /// bool result.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int RemoveSkillById(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "peldevio.toywar.ObjBehavior");
        string arg0 = LuaScriptMgr.GetLuaString(L, 2);
        bool o = obj.RemoveSkillById(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    /// <summary>
    /// Wrapper for CastSkillByCondition, with five slots in fixed order: the receiver, a Skill, a
    /// Skill.ConditionEnum, then two ObjBehavior values read with GetUnityObject. A script must
    /// keep this order, as in obj:CastSkillByCondition(skill, cond, a, b).
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int CastSkillByCondition(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 5);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "peldevio.toywar.ObjBehavior");
        Skill arg0 = (Skill)LuaScriptMgr.GetNetObject(L, 2, typeof(Skill));
        Skill.ConditionEnum arg1 = (Skill.ConditionEnum)LuaScriptMgr.GetNetObject(L, 3, typeof(Skill.ConditionEnum));
        peldevio.toywar.ObjBehavior arg2 = (peldevio.toywar.ObjBehavior)LuaScriptMgr.GetUnityObject(L, 4, typeof(peldevio.toywar.ObjBehavior));
        peldevio.toywar.ObjBehavior arg3 = (peldevio.toywar.ObjBehavior)LuaScriptMgr.GetUnityObject(L, 5, typeof(peldevio.toywar.ObjBehavior));
        bool o = obj.CastSkillByCondition(arg0, arg1, arg2, arg3);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    /// <summary>
    /// Wrapper for CastSkillById, with four slots: the receiver, a Skill.ConditionEnum, then two
    /// ObjBehavior values. The three arguments are passed through unchanged, and the bool result is
    /// pushed.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int CastSkillById(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 4);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "peldevio.toywar.ObjBehavior");
        Skill.ConditionEnum arg0 = (Skill.ConditionEnum)LuaScriptMgr.GetNetObject(L, 2, typeof(Skill.ConditionEnum));
        peldevio.toywar.ObjBehavior arg1 = (peldevio.toywar.ObjBehavior)LuaScriptMgr.GetUnityObject(L, 3, typeof(peldevio.toywar.ObjBehavior));
        peldevio.toywar.ObjBehavior arg2 = (peldevio.toywar.ObjBehavior)LuaScriptMgr.GetUnityObject(L, 4, typeof(peldevio.toywar.ObjBehavior));
        bool o = obj.CastSkillById(arg0, arg1, arg2);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    /// <summary>
    /// Wrapper for StopEffect, whose parameter is passed by ref. The handle from slot 2 lives in a
    /// C# local, so a handle assigned during the call reaches Lua only as the pushed return value.
    /// A script should write h = obj:StopEffect(h) to keep the handle StopEffect leaves behind.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int StopEffect(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "peldevio.toywar.ObjBehavior");
        ResourceHandle arg0 = (ResourceHandle)LuaScriptMgr.GetNetObject(L, 2, typeof(ResourceHandle));
        obj.StopEffect(ref arg0);
        // The local is pushed whether or not StopEffect assigned it, so one result is always
        // returned.
        LuaScriptMgr.PushObject(L, arg0);
        return 1;
    }

    /// <summary>
    /// Wrapper for PlayEffect: the receiver, a name string, and a ResourceHandle passed by ref. As
    /// with StopEffect, the handle as it stands after the call is the one returned value, as in h =
    /// obj:PlayEffect(name, h).
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int PlayEffect(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 3);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "peldevio.toywar.ObjBehavior");
        string arg0 = LuaScriptMgr.GetLuaString(L, 2);
        ResourceHandle arg1 = (ResourceHandle)LuaScriptMgr.GetNetObject(L, 3, typeof(ResourceHandle));
        obj.PlayEffect(arg0, ref arg1);
        LuaScriptMgr.PushObject(L, arg1);
        return 1;
    }

    /// <summary>
    /// Wrapper for Start: receiver only, no results. Each script call invokes obj.Start() once
    /// more.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Start(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "peldevio.toywar.ObjBehavior");
        obj.Start();
        return 0;
    }

    /// <summary>
    /// Wrapper for Update: receiver only, no results. Each script call is one more invocation of
    /// obj.Update().
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Update(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "peldevio.toywar.ObjBehavior");
        obj.Update();
        return 0;
    }

    /// <summary>
    /// Wrapper for initvisualstuff: receiver only, no results.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int initvisualstuff(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "peldevio.toywar.ObjBehavior");
        obj.initvisualstuff();
        return 0;
    }

    /// <summary>
    /// Wrapper for updateGrassVis: receiver only, no results.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int updateGrassVis(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "peldevio.toywar.ObjBehavior");
        obj.updateGrassVis();
        return 0;
    }

    /// <summary>
    /// Wrapper for recoverGrass: the receiver plus a bool read from slot 2 with GetBoolean.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int recoverGrass(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "peldevio.toywar.ObjBehavior");
        bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
        obj.recoverGrass(arg0);
        return 0;
    }

    /// <summary>
    /// Wrapper for isInGrass: receiver only; it pushes the bool result.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int isInGrass(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "peldevio.toywar.ObjBehavior");
        bool o = obj.isInGrass();
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    /// <summary>
    /// Wrapper for isVisible: receiver only; it pushes the bool result.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int isVisible(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "peldevio.toywar.ObjBehavior");
        bool o = obj.isVisible();
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    /// <summary>
    /// Wrapper for setVisible: the receiver plus two numbers, each truncated toward zero by its int
    /// cast before the call. For example, setVisible(1.9, 0) passes 1 and 0.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int setVisible(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 3);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "peldevio.toywar.ObjBehavior");
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
        obj.setVisible(arg0, arg1);
        return 0;
    }

    /// <summary>
    /// Wrapper for notInNear: receiver only; it pushes the bool result.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int notInNear(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "peldevio.toywar.ObjBehavior");
        bool o = obj.notInNear();
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    /// <summary>
    /// Wrapper for debugDrawDetector: receiver only, no results.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int debugDrawDetector(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "peldevio.toywar.ObjBehavior");
        obj.debugDrawDetector();
        return 0;
    }

    /// <summary>
    /// Wrapper for processGrassOnDeath: receiver only, no results.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int processGrassOnDeath(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "peldevio.toywar.ObjBehavior");
        obj.processGrassOnDeath();
        return 0;
    }

    /// <summary>
    /// Wrapper for ProcessGrassOnRebirth: receiver only. The script name keeps the capital P,
    /// unlike processGrassOnDeath, so scripts must match the case of each name.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ProcessGrassOnRebirth(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "peldevio.toywar.ObjBehavior");
        obj.ProcessGrassOnRebirth();
        return 0;
    }

    /// <summary>
    /// Wrapper for updateVisibleLogicPost: receiver only, no results.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int updateVisibleLogicPost(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "peldevio.toywar.ObjBehavior");
        obj.updateVisibleLogicPost();
        return 0;
    }

    /// <summary>
    /// Wrapper for updateGrassState: receiver only, no results.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int updateGrassState(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "peldevio.toywar.ObjBehavior");
        obj.updateGrassState();
        return 0;
    }

    /// <summary>
    /// Wrapper for createModel: the receiver, a HeroModel read with GetNetObject at slot 2, and a
    /// bool at slot 3.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int createModel(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 3);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "peldevio.toywar.ObjBehavior");
        peldevio.toywar.HeroModel arg0 = (peldevio.toywar.HeroModel)LuaScriptMgr.GetNetObject(L, 2, typeof(peldevio.toywar.HeroModel));
        bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
        obj.createModel(arg0, arg1);
        return 0;
    }

    /// <summary>
    /// Wrapper for FindSkillByType, the only wrapper that returns two values. The int argument at
    /// slot 2 is truncated, the method fills the out Skill, and the int result is pushed before the
    /// Skill. A script therefore writes local n, skill = obj:FindSkillByType(t).
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int FindSkillByType(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 3);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "peldevio.toywar.ObjBehavior");
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        // C# requires no prior value for an out argument; this local only gives the method a place
        // to write.
        Skill arg1 = null;
        int o = obj.FindSkillByType(arg0, out arg1);
        LuaScriptMgr.Push(L, o);
        LuaScriptMgr.PushObject(L, arg1);
        // Two values are pushed above, so 2 is returned. Adding or removing a push means changing
        // this count to match.
        return 2;
    }

    /// <summary>
    /// Wrapper for PickUpSkill: the receiver plus a FractComponent read with GetUnityObject.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int PickUpSkill(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "peldevio.toywar.ObjBehavior");
        FractComponent arg0 = (FractComponent)LuaScriptMgr.GetUnityObject(L, 2, typeof(FractComponent));
        obj.PickUpSkill(arg0);
        return 0;
    }

    /// <summary>
    /// Wrapper for InstLifeBar: the receiver plus a HeroModel from slot 2.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int InstLifeBar(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "peldevio.toywar.ObjBehavior");
        peldevio.toywar.HeroModel arg0 = (peldevio.toywar.HeroModel)LuaScriptMgr.GetNetObject(L, 2, typeof(peldevio.toywar.HeroModel));
        obj.InstLifeBar(arg0);
        return 0;
    }

    /// <summary>
    /// Wrapper for createWeapon: the receiver plus a HeroModel from slot 2.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int createWeapon(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "peldevio.toywar.ObjBehavior");
        peldevio.toywar.HeroModel arg0 = (peldevio.toywar.HeroModel)LuaScriptMgr.GetNetObject(L, 2, typeof(peldevio.toywar.HeroModel));
        obj.createWeapon(arg0);
        return 0;
    }

    /// <summary>
    /// Wrapper for createWings: the receiver plus a string from slot 2.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int createWings(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "peldevio.toywar.ObjBehavior");
        string arg0 = LuaScriptMgr.GetLuaString(L, 2);
        obj.createWings(arg0);
        return 0;
    }

    /// <summary>
    /// Wrapper for CreateAI: the receiver plus a string from slot 2.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int CreateAI(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "peldevio.toywar.ObjBehavior");
        string arg0 = LuaScriptMgr.GetLuaString(L, 2);
        obj.CreateAI(arg0);
        return 0;
    }

    /// <summary>
    /// Wrapper for angryEffectWeapon. The Lua number is narrowed to float before the call, so
    /// digits beyond float precision are rounded away.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int angryEffectWeapon(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "peldevio.toywar.ObjBehavior");
        float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
        obj.angryEffectWeapon(arg0);
        return 0;
    }

    /// <summary>
    /// Wrapper for OnDestroy: receiver only, no results. Each script call invokes obj.OnDestroy()
    /// directly.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int OnDestroy(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "peldevio.toywar.ObjBehavior");
        obj.OnDestroy();
        return 0;
    }

    /// <summary>
    /// Wrapper for InstArrow: receiver only, no results.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int InstArrow(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "peldevio.toywar.ObjBehavior");
        obj.InstArrow();
        return 0;
    }

    /// <summary>
    /// Wrapper for Init, with four slots in fixed order: the receiver, a HeroModel, an IGameMode
    /// and a string, as in obj:Init(model, mode, name).
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Init(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 4);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "peldevio.toywar.ObjBehavior");
        peldevio.toywar.HeroModel arg0 = (peldevio.toywar.HeroModel)LuaScriptMgr.GetNetObject(L, 2, typeof(peldevio.toywar.HeroModel));
        IGameMode arg1 = (IGameMode)LuaScriptMgr.GetNetObject(L, 3, typeof(IGameMode));
        string arg2 = LuaScriptMgr.GetLuaString(L, 4);
        obj.Init(arg0, arg1, arg2);
        return 0;
    }

    /// <summary>
    /// Wrapper for CreatArrow: receiver only. The script name has the same spelling as the C#
    /// method.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int CreatArrow(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "peldevio.toywar.ObjBehavior");
        obj.CreatArrow();
        return 0;
    }

    /// <summary>
    /// Wrapper for HideOrShow: the receiver plus a bool from slot 2.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int HideOrShow(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "peldevio.toywar.ObjBehavior");
        bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
        obj.HideOrShow(arg0);
        return 0;
    }

    /// <summary>
    /// Wrapper for SkillTipArrow. Its argument is a UnityEngine.Vector2 read with GetVector2, not
    /// the FixedMath.Vector2F that Dash and doTransform read through GetNetObject. Scripts must
    /// pass the kind of vector each wrapper reads.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SkillTipArrow(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "peldevio.toywar.ObjBehavior");
        UnityEngine.Vector2 arg0 = LuaScriptMgr.GetVector2(L, 2);
        obj.SkillTipArrow(arg0);
        return 0;
    }

    /// <summary>
    /// Wrapper for Hurt: the receiver, a Fix32, an IDBodyComponent, and a number truncated to int,
    /// in that order. The Fix32 result goes back through PushValue.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Hurt(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 4);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "peldevio.toywar.ObjBehavior");
        FixedMath.Fix32 arg0 = (FixedMath.Fix32)LuaScriptMgr.GetNetObject(L, 2, typeof(FixedMath.Fix32));
        IDBodyComponent arg1 = (IDBodyComponent)LuaScriptMgr.GetNetObject(L, 3, typeof(IDBodyComponent));
        int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
        FixedMath.Fix32 o = obj.Hurt(arg0, arg1, arg2);
        LuaScriptMgr.PushValue(L, o);
        return 1;
    }

    /// <summary>
    /// Wrapper for GetDamgeWithSkill: receiver only; the Fix32 result goes back through PushValue.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetDamgeWithSkill(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "peldevio.toywar.ObjBehavior");
        FixedMath.Fix32 o = obj.GetDamgeWithSkill();
        LuaScriptMgr.PushValue(L, o);
        return 1;
    }

    /// <summary>
    /// Wrapper for AddExp: the receiver plus a Fix32 from slot 2.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int AddExp(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "peldevio.toywar.ObjBehavior");
        FixedMath.Fix32 arg0 = (FixedMath.Fix32)LuaScriptMgr.GetNetObject(L, 2, typeof(FixedMath.Fix32));
        obj.AddExp(arg0);
        return 0;
    }

    /// <summary>
    /// Wrapper for AddLife: the receiver plus a Fix32 from slot 2.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int AddLife(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "peldevio.toywar.ObjBehavior");
        FixedMath.Fix32 arg0 = (FixedMath.Fix32)LuaScriptMgr.GetNetObject(L, 2, typeof(FixedMath.Fix32));
        obj.AddLife(arg0);
        return 0;
    }

    /// <summary>
    /// Wrapper for doTransform: the receiver plus a FixedMath.Vector2F from slot 2.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int doTransform(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "peldevio.toywar.ObjBehavior");
        FixedMath.Vector2F arg0 = (FixedMath.Vector2F)LuaScriptMgr.GetNetObject(L, 2, typeof(FixedMath.Vector2F));
        obj.doTransform(arg0);
        return 0;
    }

    /// <summary>
    /// Wrapper for LifeToHarm: receiver only, no results.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int LifeToHarm(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "peldevio.toywar.ObjBehavior");
        obj.LifeToHarm();
        return 0;
    }

    /// <summary>
    /// Wrapper for HarmToLife: receiver only, no results.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int HarmToLife(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "peldevio.toywar.ObjBehavior");
        obj.HarmToLife();
        return 0;
    }

    /// <summary>
    /// Wrapper for CanWindChop: receiver only; it pushes the bool result. No wrapper here calls
    /// CanWindChop before WindChop, so a script that wants the check calls both.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int CanWindChop(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "peldevio.toywar.ObjBehavior");
        bool o = obj.CanWindChop();
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    /// <summary>
    /// Wrapper for DashWithDir: receiver only, unlike Dash, which takes a direction argument.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int DashWithDir(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "peldevio.toywar.ObjBehavior");
        obj.DashWithDir();
        return 0;
    }

    /// <summary>
    /// Wrapper for WindChop: receiver only, no results.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int WindChop(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "peldevio.toywar.ObjBehavior");
        obj.WindChop();
        return 0;
    }

    /// <summary>
    /// Wrapper for CanDash: receiver only; it pushes the bool result. As with CanWindChop, no
    /// wrapper links it to Dash or DashWithDir.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int CanDash(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "peldevio.toywar.ObjBehavior");
        bool o = obj.CanDash();
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    /// <summary>
    /// Wrapper for Run: receiver only, no results.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Run(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "peldevio.toywar.ObjBehavior");
        obj.Run();
        return 0;
    }

    /// <summary>
    /// Wrapper for Dash: the receiver plus a Vector2F from slot 2.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Dash(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "peldevio.toywar.ObjBehavior");
        FixedMath.Vector2F arg0 = (FixedMath.Vector2F)LuaScriptMgr.GetNetObject(L, 2, typeof(FixedMath.Vector2F));
        obj.Dash(arg0);
        return 0;
    }

    /// <summary>
    /// Wrapper for ChangeState: the receiver plus an EState read at slot 2 through GetNetObject,
    /// the same conversion set_mState uses.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ChangeState(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "peldevio.toywar.ObjBehavior");
        peldevio.toywar.ObjBehavior.EState arg0 = (peldevio.toywar.ObjBehavior.EState)LuaScriptMgr.GetNetObject(L, 2, typeof(peldevio.toywar.ObjBehavior.EState));
        obj.ChangeState(arg0);
        return 0;
    }

    /// <summary>
    /// Wrapper for PlayAnimator: the receiver plus a number truncated to int.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int PlayAnimator(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "peldevio.toywar.ObjBehavior");
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        obj.PlayAnimator(arg0);
        return 0;
    }

    /// <summary>
    /// Wrapper for onInputRec. GetArrayObject builds an ioGameSimpleCommand array from slot 2, and
    /// the wrapper passes it on.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int onInputRec(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "peldevio.toywar.ObjBehavior");
        ioGameSimpleCommand[] arg0 = LuaScriptMgr.GetArrayObject<ioGameSimpleCommand>(L, 2);
        obj.onInputRec(arg0);
        return 0;
    }

    /// <summary>
    /// Wrapper for GrabCrown: the receiver plus a bool from slot 2.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GrabCrown(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "peldevio.toywar.ObjBehavior");
        bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
        obj.GrabCrown(arg0);
        return 0;
    }

    /// <summary>
    /// Wrapper for OnMyTriggerOut: the receiver plus a DBody from slot 2.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int OnMyTriggerOut(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "peldevio.toywar.ObjBehavior");
        DBody arg0 = (DBody)LuaScriptMgr.GetNetObject(L, 2, typeof(DBody));
        obj.OnMyTriggerOut(arg0);
        return 0;
    }

    /// <summary>
    /// Wrapper for GetAllExp: receiver only; the Fix32 result goes back through PushValue.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetAllExp(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "peldevio.toywar.ObjBehavior");
        FixedMath.Fix32 o = obj.GetAllExp();
        LuaScriptMgr.PushValue(L, o);
        return 1;
    }

    /// <summary>
    /// Wrapper for GetLifeMax. CheckArgsCount is 2 because of the int argument, so
    /// obj:GetLifeMax(3.8) calls GetLifeMax(3). This method is separate from the read-only lifeMax
    /// field.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetLifeMax(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        peldevio.toywar.ObjBehavior obj = (peldevio.toywar.ObjBehavior)LuaScriptMgr.GetUnityObjectSelf(L, 1, "peldevio.toywar.ObjBehavior");
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        FixedMath.Fix32 o = obj.GetLifeMax(arg0);
        LuaScriptMgr.PushValue(L, o);
        return 1;
    }

    /// <summary>
    /// Backs the __eq entry. Both slots go through an as cast to UnityEngine.Object, which yields
    /// null for any other value. Because both static types are UnityEngine.Object, == resolves to
    /// Unity's overloaded operator, so two Lua values wrapping the same component compare equal.
    /// That operator also treats a destroyed object as equal to null.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Lua_Eq(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 2);
        UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
        UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
        bool o = obj1 == obj2;
        LuaScriptMgr.Push(L, o);
        return 1;
    }
}
