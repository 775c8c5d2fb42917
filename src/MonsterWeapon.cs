/*
 * Deals atk damage to the Player singleton when a Player-tagged collider enters this trigger.
 */
using UnityEngine;

public class MonsterWeapon : MonoBehaviour {
    public float  atk = 20f;

	void OnTriggerEnter (Collider other)
    {
        if (other.tag == "Player")
        {
            UnitySingleton<Player>.Instance.Hurt(atk);
        }
    }
	
	
}
