/*
 * Shows a weapon's colour tier. Every frame, the tint of the subject and halo renderers moves
 * toward the palette entry picked by weaponColor. ChangeWeapon1Color sets that index and plays a
 * transition effect when the tier rises or falls. Update keeps that effect under the weapon for
 * two seconds.
 */
using UnityEngine;
using System.Collections.Generic;
using peldevio;

public class Weapon : MonoBehaviour {

	public GameObject subject;
	public GameObject halo;

	/// <summary>
	/// Indexes both subjectList and haloList, so it must stay between 0 and 5.
	/// </summary>
	public int weaponColor = 0; // 用来判断武器的颜色等级
	private List<Color> subjectList = new List<Color> () {
		new Color(0f/255f, 204f/255f, 255f/255f, 255f/255f), // 淡蓝
		new Color(0f/255f, 25f/255f, 255f/255f, 255f/255f), // 浅蓝
		new Color(61f/255f, 0f/255f, 255f/255f, 255f/255f), // 蓝紫
		new Color(111f/255f, 0/255f, 255f/255f, 255f/255f), // 紫色
		new Color(255f/255f, 0f/255f, 102f/255f, 255f/255f), // 浅紫
		new Color(107f/255f, 0f/255f, 0f/255f, 255f/255f) // 深红
	};
	
	private List<Color> haloList = new List<Color>() {
		new Color(0f/255f, 64f/255f, 255f/255f, 40f/255f),
		new Color(0f/255f, 105f/255f, 255f/255f, 40f/255f),
		new Color(148f/255f, 0f/255f, 255f/255f, 40f/255f),
		new Color(191f/255f, 53f/255f, 255f/255f, 40f/255f),
		new Color(255f/255f, 77f/255f, 189f/255f, 40f/255f),
		new Color(255f/255f, 0f/255f, 0f/255f, 40f/255f)
	};

	bool isFollow = false;
	GameObject effect;
	string A2HEffect = "Prefabs/Effect/gong_z_xue";
	string H2AEffect = "Prefabs/Effect/xue_z_gong";
	float time = 0;

	// Update is called once per frame
	void Update () {
		// Lerp with t = deltaTime*10 eases the tint rather than snapping it. At 60 fps t is about
		// 0.17, so each frame closes roughly a sixth of the remaining gap.
		subject.GetComponent<Renderer>().material.SetColor("_TintColor",Color.Lerp(subject.GetComponent<Renderer>().material.GetColor("_TintColor"),subjectList[weaponColor],Time.deltaTime * 10f));
		halo.GetComponent<Renderer>().material.SetColor("_TintColor",Color.Lerp(halo.GetComponent<Renderer>().material.GetColor("_TintColor"),haloList[weaponColor],Time.deltaTime * 10f));
		
		if (isFollow) {
			if (effect) {
				// Follows the weapon on x and z but keeps the effect at a fixed height of 1.5.
				effect.transform.position = new Vector3(this.transform.position.x,1.5f,this.transform.position.z);
			}
            time += Time.deltaTime;
			// After two seconds of following, the effect is destroyed and following stops. The
			// Destroy(effect, 2f) scheduled at spawn covers the same span.
			if (time >= 2f)
			{
				time = 0;
				UnityEngine.Object.Destroy(effect);
				isFollow = false;
			}
		}
	}

	public void ChangeWeapon1Color(int level){
		// Converts the 1-based level to a 0-based palette index, so level 3 selects index 2.
		level --;
		// A lower index plays PlayH2AEffect and a higher one plays PlayA2HEffect. An equal index
		// plays nothing.
		if (weaponColor > level) {
			PlayH2AEffect();
		} else if (weaponColor < level) {
			PlayA2HEffect();
		}
		weaponColor = level;
	}

	public void PlayA2HEffect() {

		// Loads the prefab at the H2AEffect path and starts it at zero scale.
		effect = Instantiate (Resources.Load (H2AEffect)) as GameObject;
        effect.transform.localScale = Vector3.zero;
        isFollow = true;
        UnityEngine.Object.Destroy(effect, 2f);
    }

    public void PlayH2AEffect() {
        effect = Instantiate (Resources.Load (A2HEffect)) as GameObject;
        effect.transform.localScale = Vector3.zero;
        isFollow = true;
        UnityEngine.Object.Destroy(effect, 2f);
    }
}
