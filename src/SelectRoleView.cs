/*
 * Defines the role selection window, whose Init binds to user id changes and logs the currently
 * selected hero. RoatateUI flips a role card in two half-second halves, turning it edge-on at 90°
 * and then swapping its back content while it is unseen.
 */
using UnityEngine;
using DG.Tweening;
using Com.Game.Data;
using peldevio.toywar;

public class SelectRoleView : BaseView<SelectRoleView>
{
    public SelectRoleView()
	{
        WinResCfg = new WinResurceCfg(true, true, "UI/SelectRole/SelectRole");
    }

    public static void RoatateUI(GameObject go, bool isClockWise, string keyName)
    {
        if (isClockWise)
        {
            // Flipping forward fills the Description child with the unit's skill icon and
            // language-indexed description, then continues to 180°. Flipping back hides
            // Description and returns to 0°.
            go.transform.DORotateQuaternion(Quaternion.Euler(0f, 90f, 0f), 0.5f).OnComplete(() =>
            {
                SysUnitsMainVo data = BaseDataMgr.instance.GetUnitsMainData(keyName);
                SysSkillVo skillData = BaseDataMgr.instance.GetSkillData(data.skill);

                Transform trans = go.transform.FindChild("Description");
                UILabel descriptionLabel = trans.FindChild("Label").GetComponent<UILabel>();
                UISprite descriptionIcon = trans.FindChild("Icon").GetComponent<UISprite>();
                descriptionIcon.spriteName = skillData.icon;
                descriptionLabel.text = string.Empty;
				// The unit's description field must hold an integer language index; int.Parse
				// throws on any other text. The label is cleared first so the language pass fills
				// it.
				descriptionLabel.LanguageIndex = int.Parse(data.description);
                trans.gameObject.SetActive(true);

                go.transform.DORotateQuaternion(Quaternion.Euler(0f, 180f, 0f), 0.5f);
                MainCSharp.instance.InitLanguage(trans);
            });
        }
        else
        {
            go.transform.DORotateQuaternion(Quaternion.Euler(0f, 90f, 0f), 0.5f).OnComplete(() =>
            {
                go.transform.FindChild("Description").gameObject.SetActive(false);
                go.transform.DORotateQuaternion(Quaternion.Euler(0f, 0f, 0f), 0.5f);
            });
        }
    }
	
	public override void Init ()
	{
		base.Init ();
        bind(UserModel.instance.idChange);
        Debug.Log(UserModel.instance.currSelectedHero);
	}
}
