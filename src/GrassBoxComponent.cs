/*
 * Gives each grass bush a static physics body on the GrassBox layer and records it in a static
 * registry grouped by num. FindCurrRandGrassPos picks a random bush position from that registry.
 * Start also gives the bush's renderer its own material with a shared cached shader, and OnDestroy
 * takes the body out of the world. Hurt on a bush always returns One.
 */
using UnityEngine;
using System.Collections.Generic;

public class GrassBoxComponent : MonoBehaviour, IDBodyComponent
{
    private static Dictionary<int, List<GrassBoxComponent>> grassDic = new Dictionary<int, List<GrassBoxComponent>>();
    public static Shader grassshd;
    public int num;

    private ColliderComponent mColliderComponent;
    private DBody mBody;
	public Renderer render;
    public FixedMath.Fix32 Hurt(FixedMath.Fix32 harm, IDBodyComponent c, int type)
    {
        return FixedMath.Fix32.One;
    }

    public DBody getBody()
    {
        return mBody;
    }

    private void Start()
    {
        // With grass disabled, the bush gets no body and no registry entry.
        if (MainCSharp.instance.noGrass)
            return;
        render = transform.parent.GetComponentInChildren<MeshRenderer>();

        if (render!=null&&render.material!= null)
        {
			
            // A new material instance keeps the shader change from reaching other renderers that
            // share the original material.
            render.material = new Material(render.material);
			if (render.material == null)
                return;
			//添加了动画组件，与着色器有兼容冲突，故禁用动画
			Animator anim = render.transform.GetComponent<Animator> ();
			if (anim != null)
				anim.enabled = false;

            // The shader is loaded once and cached in the static field for all bushes.
            if (grassshd == null) {
                grassshd = Resources.Load("Shaders_custom/toonsshaderOline", typeof(Shader)) as Shader;
            }
            render.material.shader = grassshd;
            render.sharedMaterial.shader = grassshd;
        }

        gameObject.tag = "Grass";
        mColliderComponent = GetComponent<BoxComponent>();
        // Without a BoxComponent, the bush stays out of both the world and the registry, and
        // getBody returns null.
        if (mColliderComponent == null)
        {
            return;
        }
        mBody = new DBody(mColliderComponent.RequireCollider(), mColliderComponent.position, FixedMath.Fix32.Zero, FixedMath.Fix32.Zero, FixedMath.Fix32.Zero, gameObject);
        mBody.component = this;
        mBody.SetLayer(LayerType.GrassBox);
        DWorld.Instance.AddObject(mBody);
        if (grassDic.ContainsKey(num))
        {
            grassDic[num].Add(this);
        }
        else{
            grassDic.Add(num, new List<GrassBoxComponent> { this });
        }
    }

    private void OnDestroy()
    {
        // The world outlives the scene, so the bush leaves it with the scene.
        if (mBody != null)
        {
            DWorld.Instance.RemoveObject(mBody);
        }
    }

    // return fractive position randomly
    public static FixedMath.Vector2F FindCurrRandGrassPos(int curr)
    {
        if (grassDic.ContainsKey(curr))
        {
            List<GrassBoxComponent> list = grassDic[curr];
            if (list == null || list.Count == 0) {
                return FixedMath.Vector2F.Zero;
            }
            int r = ACSingleton<GameModeMgr>.instance.game.rn.Range(0, list.Count);
            if (r >= 0 && r < list.Count) {
                return list[r].getBody().Position;
            }
            else
            {
                return list[0].getBody().Position;
            }
            
        }
        return FixedMath.Vector2F.Zero;
    }

}
