/*
 * Component storing one BoneAnchorType value that selects a character bone.
 */
using UnityEngine;

using DG.Tweening;

/// <summary>
/// 该类用于将指定物体锁定到角色骨骼上
/// </summary>
public class BoneAnchor : MonoBehaviour
{
	public BoneAnchorType anchor_bone;
}
