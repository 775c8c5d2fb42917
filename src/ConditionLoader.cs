/*
 * Lazily created singleton that loads skill conditions into a dictionary keyed by id and returns
 * the stored Condition for an id.
 */
using System.Collections.Generic;
using UnityEngine;



public class ConditionLoader {
	private static ConditionLoader _instance;

	private Dictionary<string,object> mConditions = new Dictionary<string, object>();

	public static ConditionLoader getInstance()
	{
		if(_instance == null)
		{
			_instance = new ConditionLoader();
		}
		return _instance;
	}

	public void Load()
	{
		mConditions.Clear();
		// Requests ids 1 to 98 in turn and stops at the first missing one, so ids after a gap are
		// not loaded.
		for(int i = 1; i < 99; i++) {
			Com.Game.Data.SysSkillConditionVo v = BaseDataMgr.instance.GetSkillCondition(i.ToString());
			if(v == null)
			{
				return;
			}
			// Keyed by the config's own id; Dictionary.Add throws if two configs share an id.
			mConditions.Add(v.id, new Condition(int.Parse(v.id),v));
		}
	}

	/// <summary>
	/// Returns the one stored instance, or null for an unknown id.
	/// </summary>
	public Condition getConditionById(string id)
	{
		if(mConditions.ContainsKey(id))
		{
			object cond;
			mConditions.TryGetValue(id, out cond );
			return cond as Condition;
		}
		return null;
	}
}
