/*
 * When clicked, sets target active or inactive per state; without a target, nothing happens.
 */
using UnityEngine;

[AddComponentMenu("NGUI/Interaction/Button Activate")]
public class UIButtonActivate : MonoBehaviour
{
	public GameObject target;
	public bool state = true;

	void OnClick () { if (target != null) NGUITools.SetActive(target, state); }
}
