/*
 * Lazily created singleton that builds one Effect per skill effect config and returns that same
 * instance on every lookup, so the bonus state of an Effect is shared by all its users.
 */
using System.Collections.Generic;
using UnityEngine;
using peldevio.toywar;

public class EffectLoader {
	public static EffectLoader _instance;
	
	private Dictionary<string,object> mEffectList = new Dictionary<string, object>();

	public static EffectLoader GetInstance()
	{
		if(_instance == null)
		{
			_instance = new EffectLoader();
		}
		return _instance;
	}
	

	public void Load()
	{	

		mEffectList.Clear();
		// Reads ids 1 to 98 and stops at the first id with no config.
		for(int i = 1; i < 99; i++) {
			Com.Game.Data.SysSkillEffectVo v = BaseDataMgr.instance.GetSkillEffect(i.ToString());
			if(v == null)
			{
				return;
			}
			// The config's type number becomes the EffectEnum value that chooses Tigger's branch.
			int t = (int)v.type;
			mEffectList.Add(v.id,new Effect((Skill.EffectEnum)t,v));
		}
	}

	/// <summary>
	/// Returns the stored instance, or null for an id that was not loaded.
	/// </summary>
	public Effect getEffectById(string id)
	{
		if(mEffectList.ContainsKey(id))
		{
			object eff;
			mEffectList.TryGetValue(id, out eff);
			return eff as Effect;
		}
		return null;
	}
	
}
