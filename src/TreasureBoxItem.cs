/*
 * Serializable setup for one weighted loot entry of a treasure box. CreateFracts picks a creator
 * from a static delegate array by the type's enum value, and each creator asks the game to create
 * num fracts at the position.
 */
using System;
using UnityEngine;
using FixedMath;

[Serializable]
public class TreasureBoxItem
{
	public enum ETreasureType
	{
		Exp,
		Life,
		Skill,
	}

    private delegate void CreateFractsDelegate(Vector2F pos, TreasureBoxItem item);

	public int weight;
	public ETreasureType type;

	public Fix32 exp;
	public Fix32 life;
	public int num;

	public int skill;
	public bool skillRandom;

	//效率版CreateFracts声明
	private static CreateFractsDelegate[] delegateCreateFracts = new CreateFractsDelegate[]{CreateExpFracts, CreateLifeFracts, CreateSkillFracts};

	public void CreateFracts(Vector2F pos)
	{
		// The array order must match Exp, Life, Skill, because the enum value is used as the
		// index.
		delegateCreateFracts[(int)type](pos, this);
	}

	private static void CreateExpFracts(Vector2F pos, TreasureBoxItem item)
	{
        ACSingleton<GameModeMgr>.instance.game.CreateFracts("fractB",item.num,item.exp,pos);
	}

	private static void CreateLifeFracts(Vector2F pos, TreasureBoxItem item)
	{
        ACSingleton<GameModeMgr>.instance.game.CreateFracts("heartS",item.num,item.life,pos);

	}

	private static void CreateSkillFracts(Vector2F pos, TreasureBoxItem item)
	{
		// When noSkill is set, skill drops create nothing. Otherwise the prefab is "skill_random"
		// or the named skill's prefab, and the skill id is passed as the value.
		if (MainCSharp.instance.noSkill) {
			return;
		}
		string prefabName = "skill_random";
		if (!item.skillRandom)
		{
            prefabName = SkillMgr.getInstance().GetSkillById(item.skill.ToString()).GetPrefabName();

		}
        ACSingleton<GameModeMgr>.instance.game.CreateFracts(prefabName, item.num, item.skill, pos);
	}
}
