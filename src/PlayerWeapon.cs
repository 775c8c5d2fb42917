/*
 * On touching a Monster, kills it and sets the player's PlayerRot to 0.2, which Player then eases
 * back to 1.
 */
using UnityEngine;

public class PlayerWeapon : MonoBehaviour {

	void OnTriggerEnter (Collider other)
    {
        Monster monster = other.gameObject.GetComponent<Monster>();
        if (monster!=null)
        {
            UnitySingleton<Player>.Instance.isHurt = true;
            UnitySingleton<Player>.Instance.PlayerRot = 0.2f;
            other.gameObject.GetComponent<Monster>().Hurt();
        }
    }
}
