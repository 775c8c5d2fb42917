/*
 * Experience fragment: when touched, it gives the toucher its value as experience and, for
 * players, plays a sound and attaches a pooled effect. Its visible parts are the two children
 * found by name in Awake.
 */
using UnityEngine;
using FixedMath;
using peldevio.toywar;

public class ExpFractComponent : FractComponent
{
	public string effectAudio;
	private Transform suipian_mesh;
	private Transform shadow;
	public new void Awake()
	{
        base.Awake();
		if (suipian_mesh == null)
        {
			suipian_mesh = gameObject.transform.Find("suipian_mesh");
		}
		if (shadow == null)
        {
			shadow = gameObject.transform.Find("shadow");
		}
	}

	protected override void Show(bool show)
	{
		suipian_mesh.gameObject.SetActive(show);
		shadow.gameObject.SetActive(show);
	}

	protected override void OnCollide(ObjBehavior ob)
	{
		ob.AddExp(mVal);
	}

	protected override void CreatBuffEffect(ObjBehavior obj)
	{
		if (obj.isPlayer)
		{
			AudioMgr.Instance.Play_EFF(effectAudio, 1f, obj.transform);
		}
		// The effect is parented to the object so it follows it, then returned to the pool after 3
		// seconds.
		if (obj.canplayExpEff() && obj.isPlayer)
		{
			ResourceHandle resourceHandle = Singleton<MapManager>.instance.SpawnRes("expeffect", obj.transform.position, Quaternion.identity);
			TooLs.AddChild(resourceHandle.Raw.transform, obj.transform);
			Singleton<MapManager>.instance.DespawnResource(resourceHandle, 3f);
		}
	}
}
