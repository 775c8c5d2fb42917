/*
 * A breakable treasure box in the fixed-point physics world. Start builds a DBody from the
 * ColliderComponent on the same object. The body sits on the TreasureBox layer, collides with
 * Player and Fract, and is triggered by Sword. The world calls Hurt, which forwards to Hit. When
 * the hit count runs out, the box removes its body, hides itself and spawns fracts from one
 * weighted random item at its position.
 */
using UnityEngine;
using System.Collections.Generic;
using FixedMath;
public class TreasureBoxComponent : MonoBehaviour, IDBodyComponent
{
	public enum ETreasureType
	{
		Exp,
		Life,
		Skill,
	}

	public int tolerance = 0;
	public List<TreasureBoxItem> items;

	private ColliderComponent mColliderComponent = null;
	
	private DBody mBody = null;

	#region implement

	public Fix32 Hurt(Fix32 harm, IDBodyComponent c, int type)
	{
		Hit();
		return Fix32.Zero;
	}

	#endregion
	
	void Start ()
	{
		mColliderComponent = GetComponent<ColliderComponent>();

		mBody = new DBody(mColliderComponent.RequireCollider(), mColliderComponent.position, Fix32.Zero, Fix32.Zero, Fix32.Zero, gameObject);
        mBody.component = this;
        mBody.SetLayer(LayerType.TreasureBox);
        mBody.AddCollideLayer(LayerType.Player, LayerType.Fract);
        mBody.AddTriggerLayer(LayerType.Sword);
        DWorld.Instance.AddObject(mBody);
	}

	void OnDestroy()
	{
		// The world outlives the scene, so an unopened box leaves it with the scene.
		if (mBody != null)
		{
			DWorld.Instance.RemoveObject(mBody);
		}
	}

	private void Hit()
	{
		// A tolerance of 0 or less makes the box ignore hits. With tolerance 3, the third hit
		// opens it.
		if (tolerance <= 0)
		{
			return;
		}

		tolerance--;
		if (tolerance <= 0)
		{
			//宝箱打开,取一个随机道具创建
            DWorld.Instance.RemoveObject(mBody);
			gameObject.SetActive(false);
			TreasureBoxItem item = RandomItem();
			if (item != null)
			{
				item.CreateFracts(mBody.Position);
			}
		}
	}

    private TreasureBoxItem RandomItem()
    {
       // Weighted pick: it sums the weights, draws a number from the game's rn generator, then
       // subtracts weights until the number falls inside one. For example, with weights 1 and 3, a
       // draw of 2 passes the first and lands on the second. With no items, it returns null.
       int sum = 0;
       for(int i = 0; i < items.Count; i++)
       {
           sum += items[i].weight;
       }
       int index = ACSingleton<GameModeMgr>.instance.game.rn.Range(0, sum);


       for (int i = 0; i < items.Count; i++)
       {
           if (index < items[i].weight)
           {
               return items[i];
           }
           else
           {
               index -= items[i].weight;
           }
       }
       return  null;
    }

}
