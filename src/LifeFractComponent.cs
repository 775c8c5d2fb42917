/*
 * A collectible life fragment. Awake looks up its mesh and shadow children by name when they are
 * not assigned, and Show toggles both. On collision, it casts the caster-HP skill before adding
 * mVal life.
 */
using peldevio.toywar;
using UnityEngine;

public class LifeFractComponent : FractComponent
{
    public Transform suipain_mesh;
    public Transform shadow;
    public new void Awake()
    {
        base.Awake();
        if (suipain_mesh == null) {
            suipain_mesh = gameObject.transform.Find("suipian_mesh");
        }
        if (shadow == null) {
            shadow = gameObject.transform.Find("shadow");
        }
    }
    protected override void Show(bool show)
    {
        suipain_mesh.gameObject.SetActive(show);
        shadow.gameObject.SetActive(show);
    }

    protected override void OnCollide(ObjBehavior ob)
    {
        ob.CastSkillById(Skill.ConditionEnum.onCasterHPRemainRel, null, ob);
        ob.AddLife(mVal);
    }

    protected override void CreatBuffEffect(ObjBehavior obj)
    {
        // Sound and effect are skipped during catch-up and shown only for the local player.
        if (LockStepMain.inImmCatchUpMode) { return; }
        if (obj.isPlayer)
            AudioMgr.Instance.Play_EFF("BG_HeartBlood", 1f, obj.transform);
        if (obj.canplayExpEff()&&obj.isPlayer)
        {
            ResourceHandle handle = Singleton<MapManager>.instance.SpawnRes("healtheffect", obj.transform.position, Quaternion.identity);
            TooLs.AddChild(handle.Raw.transform, obj.transform);
            Singleton<MapManager>.instance.DespawnResource(handle, 3f);
        }
    }
}
