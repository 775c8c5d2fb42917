using UnityEngine;
using System.Collections.Generic;
using Com.Game.Data;

/// <summary>
/// Registry of Skill objects keyed by the string form of their config id.
/// </summary>
public class SkillMgr {
    private static SkillMgr _instance;
    private Dictionary<string, object> mSkillList = new Dictionary<string, object>();

    public static SkillMgr getInstance()
    {
        if (_instance == null) {
            _instance = new SkillMgr ();
        }
        return _instance;   
    }

    /// <summary>
    /// The Lua side of the manager is loaded with the skills, into the Lua VM of this run of the
    /// game (a restart makes a new one). Ids are read in order from 1 up to 98 and loading stops at
    /// the first missing id, so a gap hides every later skill.
    /// </summary>
    public void loadSkills()
    {
        LuaScriptMgr.Instance.DoFile("Logic.SkillMgr");
        mSkillList.Clear();
        for (int i = 1; i < 99; i++)
        {
            SysSkillVo data = BaseDataMgr.instance.GetSkillData(i.ToString());
            if (data == null)
            {
                return;
            }
            mSkillList.Add(i.ToString(), new Skill(data));
        }
    }

    public Skill GetSkillById(string id)
    {
        if(mSkillList.ContainsKey(id)){
			object obj;
            mSkillList.TryGetValue(id, out obj);
            return obj as Skill;
        }

        return null;
    }
}
